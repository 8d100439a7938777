/*
 * Fills a report grid with one row per ledger entry for one account and, if the ShowTotals box is
 * checked, adds a hidden totals row. FillLedgerRows starts running debit and credit totals from
 * the passed opening amounts and adds each entry to them. It also adds the same amounts to the
 * form-wide DebitTotal and CreditTotal, registers each entry's date with an AccountConformities
 * object, and builds converted totals by dividing by ExchangeRate.
 */
using System.Drawing;
using Dalratra.Classes;
using Dalratra.Controls.ViewData;
using Dalratra.Forms.Inherits;
using TenTec.Windows.iGridLib;
using System.Data;
namespace Dalratra.Forms.Reports
{
    public partial class TotalsGeneralLedger : FinalReport
    {
        private void FillLedgerRows(string reportId, DataTable details, ObdavoReportGrid grid, string accountCode, string accountName, double totalDebits, double totalCredits)
        {
            AccountConformities conformities = new AccountConformities(reportId, CurrencySearch2.Value, FromDate2.DateValue, ClosingDate.DateValue, ReportGrid.Details);
            // The account code travels with the conformities as an extra value.
            conformities.ExtraValuesToLoad.Add(new TowStringsValue("AccountCode", accountCode));

            // Totals for this account
            iGRow dr;
            double accDebit = totalDebits;
            // Converted opening values. An ExchangeRate of zero yields infinity or NaN here, not
            // an exception, since these are doubles.
            double accDebitUSD = totalDebits / ExchangeRate;
            double accCredit = totalCredits;
            double accCreditUSD = totalCredits / ExchangeRate;

            // With null details nothing is added, and DebitTotal and CreditTotal stay unchanged.
            if (details == null) return;
            foreach (DataRow entry in details.Rows)
            {
                // Both branches add the same columns to the account totals and the form totals.
                // They differ only in using NumberValue or Functions.CNumber for the form totals.
                if (entry["currency_type"].ToString() == CurrencySearch2.Value)
                {
                    totalCredits += NumberValue(entry["credit_lc"]);
                    totalDebits += NumberValue(entry["debit_lc"]);

                    this.DebitTotal += NumberValue(entry["debit_lc"]);
                    this.CreditTotal += NumberValue(entry["credit_lc"]);
                }
                else
                {
                    this.DebitTotal += Functions.CNumber(entry["debit_lc"]);
                    this.CreditTotal += Functions.CNumber(entry["credit_lc"]);

                    totalCredits += NumberValue(entry["credit_lc"]);
                    totalDebits += NumberValue(entry["debit_lc"]);
                }
                conformities.AddConformity(Functions.CDate(entry["registering_date"]));

                // The row receives the running balance. For example, opening 100 debit and 40
                // credit plus an entry debit of 10 passes 70.
                dr = CreateLedgerRow(entry, grid, accountCode, accountName, totalDebits - totalCredits);

                // These sums use the row's dos and ves cells, so tec matches the amounts the row
                // shows.
                accDebit += Functions.CNumber(dr.Cells["dos"].Value);
                accCredit += Functions.CNumber(dr.Cells["ves"].Value);

                dr.Cells["tec"].Value = accDebit - accCredit;

                // The converted totals add local amounts divided by ExchangeRate, like the
                // opening values.
                accDebitUSD += Functions.CNumber(entry["debit_lc"]) / ExchangeRate;
                accCreditUSD += Functions.CNumber(entry["credit_lc"]) / ExchangeRate;

            }

            // If user wants to view total, add it

            if (CheckBoxes["ShowTotals"].Checked &&
                details.Rows.Count > 0)
            {
                // The totals row goes to ReportGrid, not the grid parameter, and starts hidden.
                dr = ReportGrid.Details.Rows.Add();
                dr.Key = "Total ";
                dr.Visible = false;
                foreach (iGCell dc in dr.Cells) dc.BackColor = ProgramProperties.StyleFormColor;
                dr.Font = new Font(grid.Font, FontStyle.Bold | FontStyle.Italic);
                // The Count > 0 check guarantees that details.Rows[0] exists for these copied
                // columns.
                dr.Cells["cns"].Value = details.Rows[0]["cns"];
                dr.Cells["saldox"].Value = details.Rows[0]["saldox"];
                dr.Cells["debitBal"].Value = details.Rows[0]["debitBal"];
                dr.Cells["AccountCode"].Value = accountCode;
                dr.Cells["dos"].Value = accDebit;
                dr.Cells["debitUSD"].Value = accDebitUSD;
                dr.Cells["ves"].Value = accCredit;
                dr.Cells["crediUSD"].Value = accCreditUSD;
                // The converted balance is the converted debits minus the converted credits.
                dr.Cells["balanceUSD"].Value = accDebitUSD - accCreditUSD;
                dr.Cells["balanceNAC"].Value = details.Rows[0]["balanceNAC"];
                dr.Cells["creditBal"].Value = details.Rows[0]["creditBal"];
            }
        }
    }
}
