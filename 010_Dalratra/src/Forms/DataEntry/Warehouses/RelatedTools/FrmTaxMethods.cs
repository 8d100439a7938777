/*
 * Adds the columns of the tax payment methods grid, built on the auto-save grid base form, when
 * the FormWillBeLoad event wired in InitializeComponent fires.
 */
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public partial class FrmTaxMethods : Dalratra.Forms.InheritsXtra.FrmAutoSaveGrid
    {
        public FrmTaxMethods()
        {
            components = null;
            InitializeComponent();
        }

        private void FrmTaxMethods_FormWillBeLoad(object c, System.EventArgs e)
        {
            // Id11 is also the form's GuideField, set in InitializeComponent.
            DataGrid.AddTextColumn("الكود", "Id11", 125, false);
            DataGrid.AddTextColumn("الوصف", "NAME", 125, false).Remove = false;
            DataGrid.AddBoolean("تعديل اسم الحركة اليومية", "UpdateNote");
            DataGrid.AddBoolean("تعديل اسم الطرف", "UpdateClientName");
            DataGrid.AddBoolean("تعديل رقم الحركة", "ChangeNo");
        }
    }
}
