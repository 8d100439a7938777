/*
 * Builds the profitability report: each row of billsTable becomes an expanded top-level group row
 * in ReportGrid, with its columns filled from that bill. For each bill, ResultView is filtered to
 * the rows whose ParentKey matches the group key, and that subset goes to
 * CalculateBillProfitability, which sets rowAmount and rowAltAmount. The sign of FromAccount picks
 * the row colour and weights those amounts into two running totals. The totals are then written as
 * three footer values.
 */
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class ProfitabilityOfBillsItems : FinalReport
    {
        /// <summary>
        /// Adds one expanded group row per row of billsTable, fills its columns, and totals the
        /// figures CalculateBillProfitability leaves in rowAmount and rowAltAmount.
        /// </summary>
        private void BuildReport()
        {
            double totalFromClass = 0;
            double totalToClass = 0;
            ReportGrid.Details.Rows[0].Selected = false;
            // The chosen option is also copied to lastOption, so it records which option this
            // build used.
            selectedOption = (byte)optionCombo.SelectedIndex;
            lastOption = selectedOption;
            isSecondLang = ProgramLanguage.IsSecondLang;
            for (int rowIndex = 0; rowIndex < billsTable.Rows.Count; rowIndex++)
            {
                // These fields carry one bill's figures out of CalculateBillProfitability, so they
                // are reset before each bill.
                rowAmount = 0;
                rowAltAmount = 0;
                iGRow tRow = ReportGrid.Details.Rows.Add();
                tRow.Level = 0;
                // SerialNo becomes the row key, and the ResultView filter below matches child rows
                // against it.
                tRow.Key = billsTable.Rows[rowIndex]["SerialNo"].ToString();
                // A positive FromAccount gives blue; zero or negative gives red.
                if (Functions.CNumber(billsTable.Rows[rowIndex]["FromAccount"]) > 0) rowColor = EnumColors.Blue;
                else rowColor = EnumColors.Red;
                tRow.CellStyle = ReportStyles.GroupRowStyle;
                tRow.TreeButton = iGTreeButtonState.Visible;
                tRow.Expanded = true;
                tRow.Cells["Column31606"].Value = billsTable.Rows[rowIndex]["Column31634"];
                if (isSecondLang)
                {
                    cellText = billsTable.Rows[rowIndex]["AccountsName"].ToString();
                    // A second-language name is joined to the form code with no separator; if that
                    // name is empty, the localized name and " - " are used instead.
                    if (cellText.Length > 0) cellText = cellText + billsTable.Rows[rowIndex]["AccountsFormCode"].ToString();
                    else cellText = billsTable.Rows[rowIndex]["AccountsLocalizedName"].ToString() + " - " + billsTable.Rows[rowIndex]["AccountsFormCode"].ToString();
                }
                else cellText = billsTable.Rows[rowIndex]["AccountsLocalizedName"].ToString() + " - " + billsTable.Rows[rowIndex]["AccountsFormCode"].ToString();
                tRow.Cells["AccountFormCode"].Value = cellText;
                tRow.Cells["Column12554"].Value = billsTable.Rows[rowIndex]["Column12554"];
                tRow.Cells["Column30860"].Value = billsTable.Rows[rowIndex]["Column12672"];
                tRow.Cells["Column12572"].Value = billsTable.Rows[rowIndex]["Column49420"];
                tRow.Cells["Column12598"].Value = billsTable.Rows[rowIndex]["Column12598"];
                tRow.Cells["Column420588"].Value = billsTable.Rows[rowIndex]["Column420588"];
                tRow.Cells["Column33522"].Value = billsTable.Rows[rowIndex]["Column145942"];
                tRow.Cells["Column420664"].Value = stringValues[billsTable.Rows[rowIndex]["Column32882"].ToString()];
                tRow.Cells["Column420694"].Value = billsTable.Rows[rowIndex]["Column13206"];
                // ToTable copies only the rows that pass this filter, so
                // CalculateBillProfitability sees just this bill's detail rows.
                ResultView.RowFilter = "ParentKey = '" + tRow.Key.ToString() + "'";

                CalculateBillProfitability(billsTable.Rows[rowIndex]["Column13880"].ToString(), ResultView.ToTable(), rowColor, tRow, Functions.CInt(billsTable.Rows[rowIndex]["FromAccount"]) * -1);
                // FromAccount weights each bill's amounts, e.g. FromAccount 1 with rowAmount 50
                // adds 50 to totalFromClass.
                totalFromClass += rowAmount * Functions.CNumber(billsTable.Rows[rowIndex]["FromAccount"]);
                totalToClass += rowAltAmount * Functions.CNumber(billsTable.Rows[rowIndex]["FromAccount"]);
            }
            // Both totals are shown negated. The result is totalToClass minus totalFromClass: with
            // 100 and 140 the footers read -100, -140 and 40.
            ReportGrid.AddFooterValue(Translator.Term("ReceiptsClass"), -totalFromClass, DatabaseProperties.ValuesFormat);
            ReportGrid.AddFooterValue(PeriodCombo.Text, -totalToClass, DatabaseProperties.ValuesFormat);
            ReportGrid.AddFooterValue(Translator.Term("TheResult"), totalToClass - totalFromClass, DatabaseProperties.ValuesFormat);
            ReportGrid.Footer.SetColsWidth();
        }
    }
}
