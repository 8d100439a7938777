using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.DalratraControls;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Forms.InheritsXtra;

namespace Dalratra.Forms.DataEntry.Restaurant
{
    public partial class RestaurantAdministration : ManagmentForm
    {
        public RestaurantAdministration()
        {
            InitializeComponent();
        }
        private void continueButton_Click(object c, System.EventArgs e)
        {
            if (Functions.NoText(searchData1.Value))
            {
                ShowError(searchData1);
            }
            else new RestaurantUsers().ShowMe(searchData1.Value);
        }
        private void RestaurantAdministration_FormLoaded(object c, System.EventArgs e)
        {
            lookupDataCombo_C_5.CSeletedValue = lookupDataCombo_C_59.CSeletedValue = 0;
        }
        private void RestaurantAdministration_FormWillBeLoad(object c, System.EventArgs e)
        {
            lookupDataCombo_C_5.AddItem("ﬃÎ אם? אב?ו; ÎÇáÈÍËÇÊ", "0");
            lookupDataCombo_C_59.AddItem("ﬃÎ אם? אב?ו; ÎÇáÈÍËÇÊ", "0");
            for (int i = 1; i < 6; i++)
            {
                lookupDataCombo_C_5.AddItem("ÈÍË Úä ÞÓã ÑÞã: " + i, "ÈÍË Úä ÑÇÈØ: " + i);
                lookupDataCombo_C_59.AddItem("ÈÍË Úä ÞÓã ÑÞã: " + i, "ÈÍË Úä ÑÇÈØ: " + i);
            }
            lookupDataCombo_C_59.SelectedIndex = lookupDataCombo_C_5.SelectedIndex = 0;
            styledCheckBoxes1.AddChoice("ÇáÈäÏ H_CAS_M_01",
                "ÅÌÑÇÁ ÇáÔÑýÉ",
                false);
            styledCheckBoxes1.AddChoice("ÇáÈäÏ H_PRS_R_01",
                "ÊäÝíÐ ÇáÔÑýÉ",
                false);
            xtrAnderControl2.IsExpand = true;
        }
        private void RestaurantAdministration_Load(object c, System.EventArgs e)
        {
            xtrAnderControl1.IsExpand = true;
        }
        private void choseButton_Click(object c, EventArgs e)
        {
            SpDetailsColCollection list = new SpDetailsColCollection();
            list.AddSearchCol("CATEGORY_GL_ACCOUNT_NO", "ÑÞã ÇáÍÓÇÈ", false, ICardType.Currency);
            list.AddTextCol("DESCRIPTION", "ÇáÈíÇä", true);
            list.AddNumber("PRICE", "PRICE", true, "", "", DatabaseProperties.ValuesFormat);
            DataBoxResault result = Functions.EnterData(new yDataTable(GetMenuList()), list, choseButton.Word);
            if (result.Accepted)
            {
                Functions.ExcuteThis("delete from HOTELS_RESTAURANT_MENU_LIST where HOTEL_NO = dbo.GET_MIN_HOTEL_NO() ");
                foreach (yDataRow row in result.Data.Rows)
                {
                    Functions.InsertValues(53, "HOTELS_RESTAURANT_MENU_LIST",
                        "" + (Functions.NoText(row["CATEGORY_GL_ACCOUNT_NO"]) ? "" : "" + EscapeSql(Functions.CString(row["CATEGORY_GL_ACCOUNT_NO"])) + "")
                        + "" + EscapeSql(Functions.CString(row["DESCRIPTION"]))
                        + "" + Functions.CNumber(row["PRICE"]));
                }
            }
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private System.Data.DataTable GetMenuList()
        {
            return Functions.GetTable("SELECT [CATEGORY_GL_ACCOUNT_NO], [DESCRIPTION], [PRICE] FROM HOTELS_RESTAURANT_MENU_LIST WHERE HOTEL_NO = dbo.GET_MIN_HOTEL_NO() ", DataAccessingType.Folder_Application);
        }
    }
}
