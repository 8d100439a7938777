using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Classes;

using TenTec.Windows.iGridLib;
using Dalratra.Forms.DataEntry.SP.Education;

#region[MainRegion]
namespace Dalratra.Forms.DataEntry.SP.Education
{
    using Controls.Ribbon;

    partial class FrmTeachers
    {

        #region[ Private Methodes ]

        private void FrmTeachers_FormWillBeLoad(object c, System.EventArgs e)
        {
            string x = Functions.GetString(DatabaseProperties.GeneralProperties.GetField("24"), DataAccessingType.Local);
            if (x.Length == 0)
            {
                Functions.MsgBox("يرجى ضبط نوع البيانات في الحقل 24 او مسح البيانات");
                CancelOpenForm = true;
            }
            KeysToSave["TeacherID"] = x;
            string costcenter = DatabaseProperties.GeneralProperties.GetKey("بفضل الوحدة الحالية");
            if (!Functions.NoText(costcenter))
                costcenter = DatabaseValues.CostCenterCondition(costcenter, "بغياب الوحدة الحالية");

            this.FrClasses.AddSearchColumn("ClassNamePrint", "اسم الصف", true, ICardType.CostCenters, 180, "", (System.Windows.Forms.Control)null, "", "", costcenter);
            this.FrClasses.AddNumber("c_0Subject1", "تحذير", false, "", "", DatabaseProperties.ValuesFormat);
            this.FrClasses.AddNumber("c_0Subject2", "خصم من المنبع", false, "", "", DatabaseProperties.ValuesFormat);
            this.FrClasses.AddNumber("c_0Subject3", "اجازة بدون راتب", false, "", "", DatabaseProperties.ValuesFormat);

            this.FrClasses.AddTextColumn("ResidenceAddress", Translator.Term("ResidenceAddress"), 135, false);
        }
        #endregion
    }
}
#endregion
