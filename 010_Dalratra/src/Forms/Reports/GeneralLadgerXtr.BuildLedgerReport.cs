/*
 * Builds one account's section of a ledger report. It walks the account's data rows, adds a grid
 * row for each row whose two amount columns sum to at least 0.000001, and keeps running balances
 * and totals. It can then append a styled summary row. OB and ClosingBalance become running values
 * that are passed to BuildReportRow. DebitTotal and CreditTotal are not reset here, so repeated
 * calls keep adding to them. ReportTitle lazily loads and caches a translated title.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.ViewData;
using Dalratra.Forms.Inherits;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.Reports
{
    public partial class GeneralLadgerXtr : FinalReport
    {
        /// <summary>
        /// OB and ClosingBalance are passed by value, so the running sums built in the loop change
        /// only this call's copies.
        /// </summary>
        private void BuildLedgerReport(string accCode, DataTable data1, ObdavoReportGrid grid, string name, string address, double OB,double ClosingBalance )
        {
            // C records each row's date and carries the account name as an extra value.
            AccountConformities C = new AccountConformities(accCode, CurrencySearch2.Value, FromDate2.DateValue, ClosingDate.DateValue, ReportGrid.Details);
            C.ExtraValuesToLoad.Add(new TowStringsValue(StringTable.StringTable.GetString2(180074), name));

            iGRow harow;

            // A null table adds nothing to the grid, and an empty table adds no rows and, because
            // of the Rows.Count check below, no summary row.
            if (data1 == null) return;

            // The four summary accumulators start from the opening and closing balances, with the
            // credit and closing ones divided by ConversionRate; for example, OB 100 with a rate
            // of 4 starts totcredit at 25. These are doubles, so a zero rate gives infinity rather
            // than an exception.
            double totdept = OB;
            double totcredit = OB / ConversionRate;
            double totbal = ClosingBalance;
            double totclosing = ClosingBalance / ConversionRate;

            foreach (DataRow r1 in data1.Rows)
            {
                // Both branches add the same columns to OB, ClosingBalance and the class totals.
                // They differ only in the conversion used for DebitTotal and CreditTotal:
                // NumberValue for the selected currency and Functions.CNumber otherwise.
                if (r1[StringTable.StringTable.GetString2(11784)].ToString() == CurrencySearch2.Value)
                {
                    ClosingBalance += NumberValue(r1[StringTable.StringTable.GetString2(780962)]);
                    OB += NumberValue(r1[StringTable.StringTable.GetString2(780990)]);

                    DebitTotal += NumberValue(r1[StringTable.StringTable.GetString2(780990)]);
                    CreditTotal += NumberValue(r1[StringTable.StringTable.GetString2(780962)]);
                }
                else
                {
                    DebitTotal += Functions.CNumber(r1[StringTable.StringTable.GetString2(780990)]);
                    CreditTotal += Functions.CNumber(r1[StringTable.StringTable.GetString2(780962)]);

                    ClosingBalance += NumberValue(r1[StringTable.StringTable.GetString2(780962)]);
                    OB += NumberValue(r1[StringTable.StringTable.GetString2(780990)]);
                }
                C.AddConformity(Functions.CDate(r1[StringTable.StringTable.GetString2(12650)]));
                // Rows whose two amounts sum below 0.000001 get no grid row but still count in
                // every total and in C. BuildReportRow receives OB minus ClosingBalance as the
                // running balance; for example, 300 and 120 give 180.
                if (Functions.CNumber(r1[StringTable.StringTable.GetString2(780990)]) + Functions.CNumber(r1[StringTable.StringTable.GetString2(780962)]) >= 0.000001)
                {
                    harow = BuildReportRow(r1, grid, name, address, (OB - ClosingBalance));
                    // totdept and totbal add the cells that BuildReportRow filled, and their
                    // difference is written back so each shown row carries a cumulative figure.
                    totdept += Functions.CNumber(harow.Cells[StringTable.StringTable.GetString2(12478)].Value);
                    totbal += Functions.CNumber(harow.Cells[StringTable.StringTable.GetString2(12514)].Value);
                    harow.Cells[StringTable.StringTable.GetString2(777840)].Value = totdept - totbal;
                }

                // These sums take the raw row values for every row, shown or not, and feed the
                // summary row.
                totcredit += Functions.CNumber(r1[StringTable.StringTable.GetString2(780990)]);
                totclosing += Functions.CNumber(r1[StringTable.StringTable.GetString2(780962)]);
            }

            // The summary row needs at least one data row because its identifying cells are copied
            // from the first row. It goes into ReportGrid.Details, while its bold italic font
            // comes from the grid argument.
            if (WorkbookHolder.MoveNext(CheckBoxes[StringTable.StringTable.GetString2(24972)], WorkbookHolder.Checked) && data1.Rows.Count > 0)
            {
                harow = ReportGrid.Details.Rows.Add();
                CommandHolder.Invoke(harow, StringTable.StringTable.GetString2(488390), CommandHolder.Key);
                ProductFields.Invoke(harow, false, ProductFields.SalePrice);
                foreach (iGCell tcell in harow.Cells) SlotHolderAC.Invoke(tcell, Dalratra.Classes.ProgramProperties.StyleFormColor, SlotHolderAC.Target);
                ColorPalette3.Invoke(harow, new Font(grid.Font, FontStyle.Bold | FontStyle.Italic), ColorPalette3.Slot2);
                harow.Cells[StringTable.StringTable.GetString2(12554)].Value = data1.Rows[0][StringTable.StringTable.GetString2(12554)];
                harow.Cells[StringTable.StringTable.GetString2(12572)].Value = data1.Rows[0][StringTable.StringTable.GetString2(12572)];
                harow.Cells[StringTable.StringTable.GetString2(12598)].Value = data1.Rows[0][StringTable.StringTable.GetString2(12598)];
                harow.Cells[StringTable.StringTable.GetString2(180074)].Value = name;
                harow.Cells[StringTable.StringTable.GetString2(12478)].Value = totdept;
                harow.Cells[StringTable.StringTable.GetString2(12492)].Value = totcredit;
                harow.Cells[StringTable.StringTable.GetString2(12514)].Value = totbal;
                harow.Cells[StringTable.StringTable.GetString2(12530)].Value = totclosing;
                harow.Cells[StringTable.StringTable.GetString2(33276)].Value = totcredit - totclosing;
                harow.Cells[StringTable.StringTable.GetString2(284940)].Value = data1.Rows[0][StringTable.StringTable.GetString2(284940)];
                harow.Cells[StringTable.StringTable.GetString2(12672)].Value = data1.Rows[0][StringTable.StringTable.GetString2(12672)];
            }
        }

        private string ReportTitle
        {
            get
            {
                // The title is looked up once and then cached. reportTitle must already be
                // non-null, because its Length is read before any assignment.
                if (reportTitle.Length == 0) reportTitle = Translator.Term(StringTable.StringTable.GetString2(592436));
                return reportTitle;
            }
        }
    }
}
