/*
 * Sets up a two-grid export dialog: one grid lists bill types and the other bond types, each row
 * with a check value, a display name and two numbers read from stored settings. When the form
 * loads, InitContent fills the field choice list, adds the grid columns, and then reads one row
 * per database record for each grid. Save calls ExportDataToFile, and FormatCellValue hands cell
 * formatting to ChangeNumbers.
 */
using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Forms;

namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmExportData : XtrForm
    {
        public FrmExportData()
        {
            components = null;
            exportTable = null;
            bondsTable = null;

            // The button images are set after InitializeComponents because the buttons exist only
            // once it has run.
            InitializeComponents();
            cancelButton.Image = ProgramResource.BtCancel;
            saveButton.Image = ProgramResource.BtSave2;
        }

        /// <summary>
        /// Adds four columns to the grid, using e as the Name column's header: a check column that
        /// can take focus, a 150-wide Name column whose cells cannot be selected, and two numeric
        /// columns.
        /// </summary>
        private void ConfigureGridColumns(XtrEnterDataGrid c, string e)
        {
            c.AddBoolean("Checked", "Checked").NoFocus = false;
            c.AddTextColumn("Name", e, 150, true).CellStyle.Selectable = iGBool.False;
            // N0 shows whole numbers with group separators, and 0.0 is the default value.
            c.AddNumber("SalaryW", "SalaryW", false, 75, "", "", null, "N0", 0.0, "");
            c.AddNumber("Bonus", "Bonus", false, 75, "", "", null, "N0", 0.0, "");
        }

        private void InitContent()
        {
            // Adds seventeen export fields; the third argument is true for every field except
            // BloodIssueTime.
            choiceList.AddChoice("Id", "Id", true);
            choiceList.AddChoice("DateTBill", "DateTBill", true);
            choiceList.AddChoice("JName", "JName", true);
            choiceList.AddChoice("ReceiverName", "ReceiverName", true);
            choiceList.AddChoice("ReceiverPhone", "ReceiverPhone", true);
            choiceList.AddChoice("RNo", "RNo", true);
            choiceList.AddChoice("RNo2", "RNo2", true);
            choiceList.AddChoice("RCurr", "RCurr", true);
            choiceList.AddChoice("SenderName", "SenderName", true);
            choiceList.AddChoice("SenderPhone", "SenderPhone", true);
            choiceList.AddChoice("ReceivePrice", "ReceivePrice", true);
            choiceList.AddChoice("BloodIssueTime", "BloodIssueTime", false);
            choiceList.AddChoice("SpecialPackagingKind", "SpecialPackagingKind", true);
            choiceList.AddChoice("PackNum", "PackNum", true);
            choiceList.AddChoice("ItemsKind", "ItemsKind", true);
            choiceList.AddChoice("ReceiverCity", "ReceiverCity", true);
            choiceList.AddChoice("ReceiverCountry", "ReceiverCountry", true);
            ConfigureGridColumns(billsGrid, Translator.Term("Salaried"));
            ConfigureGridColumns(bondsGrid, Translator.Term("Deservers"));
            
            var c1 = DatabaseValues.UserBills(PermissionsCommand.BrowsePosted);
            string textType = "";
            // Each record becomes one bill row unless its trimmed DType equals the second literal,
            // which continues the loop before any row is added. The first literal puts a
            // translated caption in the name cell, and any other value leaves textType empty so
            // the record's own name is shown.
            while (c1.Read())
            {
                string tt = c1["DType"].ToString().Trim();
                if (tt != null)
                    if (tt.Equals("چک", StringComparison.Ordinal))
                        textType = Translator.Term("The amounts provided to the shipper");
                    else if (tt.Equals("حواله", StringComparison.Ordinal))
                        continue;
                    else
                        textType = "";
                else
                    textType = "";
                
                var row = billsGrid.Rows.Add();
                
                // The Tag keeps the untrimmed DType, and the setting keys below are built from it,
                // so the trimming above affects only the comparison.
                row.Tag = c1["DType"].ToString();
                if (textType.Length > 0)
                    row.Cells[2].Value = textType;
                else
                {
                    // In the second language the NationalID is shown and Name is the fallback when
                    // NoText finds it empty; otherwise Name comes first and NationalID is the
                    // fallback.
                    if (Dalratra.Classes.ProgramLanguage.IsSecondLang)
                        row.Cells[2].Value = Dalratra.Classes.Functions.NoText(c1["NationalID"]) ? Dalratra.Classes.Functions.CString(c1["Name"]) : Dalratra.Classes.Functions.CString(c1["NationalID"]);
                    else
                        row.Cells[2].Value = Dalratra.Classes.Functions.NoText(c1["Name"]) ? Dalratra.Classes.Functions.CString(c1["NationalID"]) : Dalratra.Classes.Functions.CString(c1["Name"]);
                }
                
                row.Cells[1].Value = 1;
                // The key wraps the Tag, so DType "A" reads "ReservationAcustom" into column 3 and
                // "CashHesabAcustom" into column 4.
                billsGrid[3, row.Index] = Dalratra.Classes.Functions.GetNumber(string.Concat("Reservation", row.Tag.ToString(), "custom"), DataAccessingType.Default);
                billsGrid[4, row.Index] = Dalratra.Classes.Functions.GetNumber(string.Concat("CashHesab", row.Tag.ToString(), "custom"), DataAccessingType.Default);
            }
            
            var c2 = DatabaseValues.UserBonds();
            while (c2.Read())
            {
                var row = bondsGrid.Rows.Add();
                row.Tag = c2["DType"].ToString();
                // In the second language RName is shown and RName2 is the fallback; otherwise
                // RName2 comes first.
                if (Dalratra.Classes.ProgramLanguage.IsSecondLang)
                    row.Cells[2].Value = Dalratra.Classes.Functions.NoText(c2["RName"]) ? Dalratra.Classes.Functions.CString(c2["RName2"]) : Dalratra.Classes.Functions.CString(c2["RName"]);
                else
                    row.Cells[2].Value = Dalratra.Classes.Functions.NoText(c2["RName2"]) ? Dalratra.Classes.Functions.CString(c2["RName"]) : Dalratra.Classes.Functions.CString(c2["RName2"]);
                row.Cells[1].Value = 1;
                // A trimmed DType of "Custom" reads two fixed keys. Any other type builds keys
                // from its Tag, with CashHesab in column 3 and Reservation in column 4, the
                // reverse of the bill grid.
                if (c2["DType"].ToString().Trim().Equals("Custom", StringComparison.Ordinal))
                {
                    bondsGrid[3, row.Index] = Dalratra.Classes.Functions.GetNumber("BondPriceAccounting", DataAccessingType.Default);
                    bondsGrid[4, row.Index] = Dalratra.Classes.Functions.GetNumber("BondPrice", DataAccessingType.Default);
                }
                else
                {
                    bondsGrid[3, row.Index] = Dalratra.Classes.Functions.GetNumber(string.Concat("CashHesab", row.Tag.ToString(), "custom"), DataAccessingType.Default);
                    bondsGrid[4, row.Index] = Dalratra.Classes.Functions.GetNumber(string.Concat("Reservation", row.Tag.ToString(), "custom"), DataAccessingType.Default);
                }
            }
        }

        private void OnFormLoad2(object sender, System.EventArgs e)
        {
            InitContent();
        }

        private void OnSaveClick(object sender, System.EventArgs e)
        {
            ExportDataToFile();
        }
        
        /// <summary>
        /// Forwards the grid and both strings to ChangeNumbers with true as the fourth argument and
        /// returns its result unchanged.
        /// </summary>
        private string FormatCellValue(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid c, string e, string f)
        {
            return ChangeNumbers(c, e, f, true);
        }
    }
}
