/*
 * A checkbox list of categories. PrepareMe fills it from CfCategory, and SetValue checks the
 * entries linked to a given code in the SaveInTable table, adding any that are missing. Category
 * names the column that both queries filter on.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Dalratra.Classes;

namespace Dalratra.Controls.EnterDataDalratra
{
    public class XtrCategorySelector : ListView
    {
        string _SaveInTable;
        string _Category;

        public void SetValue(string CGd)
        {
            SetNew();
            // CGd goes into the query text unquoted, so a code such as 5 yields Where
            // Category-column=5; each returned Code is looked up by item key.
            foreach (DataRow Row in Dalratra.Classes.Functions.GetTable(
                " Select Code,Name From " + _SaveInTable + " Where " + _Category + "=" + CGd + " Order by Name", DataAccessingType.NormalWAuto).Rows)
            {
                ListViewItem Item = Items[Dalratra.Classes.Functions.CString(Row["Code"])];
                // A code with no matching item is added with its name before being checked, so the
                // list can grow past what PrepareMe loaded.
                if (Item == null)
                    Item = Items.Add(Dalratra.Classes.Functions.CString(Row["Code"]), Dalratra.Classes.Functions.CString(Row["Name"]), 0);
                Item.Checked = true;
            }
        }
        public void SetNew()
        {
            foreach (ListViewItem Item in Items)
                Item.Checked = false;
        }
        public string SaveInTable { get { return _SaveInTable; } set { _SaveInTable = value; } }
        public string Category { get { return _Category; } set { _Category = value; } }

        public XtrCategorySelector()
        {
            _SaveInTable = "CfCategory";            
            _Category = "";

            View = View.List;
            CheckBoxes = true;
            FullRowSelect = true;            
            BorderStyle = BorderStyle.None;
        }

        public void PrepareMe()
        {
            RightToLeftLayout = Dalratra.Classes.ProgramLanguage.IsRightToLeft;
            BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
            // Rows whose Category column is 0 become items keyed by Code. Existing items are not
            // cleared, so a second call adds each row again.
            var Ord = Dalratra.Classes.Functions.GetTBReader(
                    "Select * From CfCategory Where 0 = " + _Category + " Order by Name", DataAccessingType.NormalWAuto);
            while (Ord.Read())                            
                Items.Add(Dalratra.Classes.Functions.CString(Ord["Code"]), Dalratra.Classes.Functions.CString(Ord["Name"]), 0);            
        }
    }
}
