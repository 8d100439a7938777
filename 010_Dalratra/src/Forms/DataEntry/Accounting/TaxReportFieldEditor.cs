/*
 * A grid editor for Tax_Report_Fields_Setup rows, built on QuickDataForm. The constructor hands
 * the base form one key with a lookup query and two combo columns. On Load the table is read
 * through ADO and the first two columns are widened. Whenever the current row changes, the
 * SourceField_Name combo's list is replaced with the fields for that row's Source_Type.
 */
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.SpControls;

namespace Dalratra.Forms.DataEntry.Accounting
{
    public class TaxReportFieldEditor : QuickDataForm
    {
        /// <summary>
        /// The grid of Tax_Report_Fields_Setup (the table its Load reads), keyed by GetOtherKeys and
        /// with the columns of GetDetailsBandsCombos. The form's word is not in the tree, so it
        /// holds the class's name; no record guide field is shown, so none is given.
        /// </summary>
        public TaxReportFieldEditor()
            : base("TaxReportFieldEditor", "Tax_Report_Fields_Setup", GetOtherKeys(), "", GetDetailsBandsCombos())
        {
            Load += TaxReportFieldEditor_Load;
            // The source-field list follows the current row's source type.
            DataGrid.CurRowChanged += Ugrd_Grid_ClickCell_Cancel_Null;
        }

        /// <summary>
        /// Builds the two combo columns. Source_Type lists what GetTaxFieldsTypes returns.
        /// SourceField_Name gets one table holding the fields of types 1 and 11 together, before
        /// the row-change handler narrows it.
        /// </summary>
        private static SpDetailsColCollection GetDetailsBandsCombos()
        {
            SpDetailsColCollection ColObj = new SpDetailsColCollection();

            yDataTable SourceType = new yDataTable();
            // The counter is the index of the row AddRow just added, so each cell is set on that
            // row. It is reset before the second table is filled.
            int i = 0;
            foreach (IntAndString item in DatabaseValues.GetTaxFieldsTypes())
            {
                SourceType.AddRow();
                SourceType[i, "Key"] = item.IntValue;
                SourceType[i, "Value"] = item.StringValue;
                i++;
            }
            ColObj.AddCombo("Source_Type", "סוג המקור", true, SourceType, "Key", "Value");

            yDataTable SourceField = new yDataTable();
            i = 0;
            // Both types feed one key/value table, and a key appearing under both types yields two
            // rows.
            foreach (int sourceTypeInt in new[] { 1, 11 })
            {
                System.Collections.Generic.List<TowStringsValue> taxFieldsByType = DatabaseValues.GetTaxFieldsByType(sourceTypeInt);
                foreach (var item in taxFieldsByType)
                {
                    SourceField.AddRow();
                    SourceField[i, "Key"] = item.Value1;
                    SourceField[i, "Value"] = item.Value2;
                    i++;
                }
            }
            ColObj.AddCombo("SourceField_Name", "שדה המקור", true, SourceField, "Key", "Value");


            return ColObj;
        }
        private static System.Collections.Generic.List<TowStringsValue> GetOtherKeys()
        {
            System.Collections.Generic.List<TowStringsValue> list = new System.Collections.Generic.List<TowStringsValue>();
            // Tax_Report_ID is paired with a query returning Service_Log.Tax_Report_ID for joined
            // pActions_Log rows whose Action_Type is 4.
            list.Add(new TowStringsValue("Tax_Report_ID", "SELECT Service_Log.Tax_Report_ID FROM pActions_Log INNER JOIN Service_Log ON pActions_Log.Action_ID = Service_Log.Repeat_Master_ID WHERE pActions_Log.Action_Type = 4"));
            return list;
        }

        private void TaxReportFieldEditor_Load(object sender, System.EventArgs e)
        {
            this.LocalLoad(Functions.GetTable("SELECT * FROM Tax_Report_Fields_Setup", DataAccessingType.ADO));

            // The columns are chosen by position, so the widths depend on the column order that
            // SELECT * returns.
            DataGrid.Columns[1].Width = 180;
            DataGrid.Columns[2].Width = 180;
        }

        private void Ugrd_Grid_ClickCell_Cancel_Null(object sender, System.EventArgs e)
        {
            // With no current row, such as in an empty grid, the list is left as it was.
            if (DataGrid.CurrentRow == null) return;
            int SourceTypeInt = Functions.CInt(DataGrid["Source_Type", DataGrid.CurrentRow.Index]);
            // For example, a row with Source_Type 11 offers only the fields that
            // GetTaxFieldsByType(11) returns.
            XtrGridTools.SetComboDropDownList(DataGrid.Columns["SourceField_Name"], DatabaseValues.GetTaxFieldsByType(SourceTypeInt));
        }
    }
}
