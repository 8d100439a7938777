/*
 * Adds one balance row to the report grid for a single account and currency, dated the day before
 * FromDate2, and folds that balance into the running totals. It runs only when FromDate2 is set
 * and the licence level is at least Professional. The balance comes from SumTotals for a positive
 * account code, or from a cost-centre balance lookup when the search value exceeds 5. A positive
 * amount fills the in-side columns and counts as debit; a negative one fills the out-side columns
 * and counts as credit. Both the caller's ref accumulators and the form's DebitTotal, CreditTotal
 * and netTotal fields are updated, so calling it twice for one account counts it twice.
 */
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Forms.Inherits;
using ComponentFactory.Krypton.Toolkit;
using Elegant.Ui;
using System.IO.Compression;

namespace Dalratra.Forms.Reports
{
    public partial class TotalsGeneralLedger : FinalReport
    {
        void AddLedgerRows(string _accountcode, string _currencycode, double _ratio, bool _includepreno, ref double _debitvalue, ref double _creditvalue, string _accountname)
        {
            // Without a positive FromDate2 value or a Professional-level licence, no row is added
            // and no total changes.
            if (FromDate2.DateValue > 0 && Initiation.DBLicenceLevel >= Initiation.LogicalLevel.Professional)
            {
                // Starting at zero means that when neither source applies, both branches below are
                // skipped and netTotal gains nothing.
                TowDoubleValues generalledgervalues = new TowDoubleValues(0, 0);

                if (_accountcode.ToRealDouble() > 0)
                    generalledgervalues = SumTotals(_accountcode, _currencycode, _ratio, _includepreno);
                else if (AccountSearch.Value.ToRealDouble() > 5)
                    generalledgervalues = Dalratra.Classes.DatabaseValues.CostCenterBalance(_accountcode, _currencycode, AmountField.Value, 0, FromDate2.DateValue);

                // The sign of Value1 picks the side: 250 adds 250 to debits, -250 puts 250 in the
                // out columns and adds 250 to credits, and exactly 0 adds no row.
                if (generalledgervalues.Value1 > 0)
                {
                    iGRow newrow = ReportGrid.Details.Rows.Add();
                    newrow.Cells["goinUSD"].Value = generalledgervalues.Value1;
                    newrow.Cells["goInCurrency"].Value = generalledgervalues.Value2;
                    newrow.Cells["goinrate"].Value = Functions.Ratio(generalledgervalues.Value2, generalledgervalues.Value1);
                    newrow.Cells["goINLRate"].Value = FromDate2.Value.AddDays(-1);
                    newrow.Cells["goINlocal"].Value = DatabaseValues.CurrencyName(_currencycode);
                    newrow.Cells["goINaccount"].Value = DatabaseValues.AccountCodeandName(_accountcode);
                    newrow.Cells["goINdes"].Value = Translator.Term(1);
                    newrow.Cells["goINassoc"].Value = _accountname;

                    _debitvalue += generalledgervalues.Value1;
                    DebitTotal += generalledgervalues.Value1;
                    newrow.BackColor = Config.ClearCellsBackColor;
                }
                else if (generalledgervalues.Value1 < 0)
                {
                    iGRow newrow = ReportGrid.Details.Rows.Add();
                    // Negated so the out columns show a positive amount.
                    newrow.Cells["gooutUSD"].Value = -generalledgervalues.Value1;
                    newrow.Cells["goOutCurrency"].Value = -generalledgervalues.Value2;
                    newrow.Cells["goInCurrency"].Value = generalledgervalues.Value1;
                    newrow.Cells["goinrate"].Value = Functions.Ratio(generalledgervalues.Value2, generalledgervalues.Value1);
                    newrow.Cells["goINLRate"].Value = FromDate2.Value.AddDays(-1);
                    newrow.Cells["goINlocal"].Value = DatabaseValues.CurrencyName(_currencycode);
                    newrow.Cells["goINaccount"].Value = DatabaseValues.AccountCodeandName(_accountcode);
                    newrow.Cells["goINdes"].Value = Translator.Term(1);
                    newrow.Cells["goINassoc"].Value = _accountname;

                    // The magnitude is added, so the credit accumulators only grow.
                    _creditvalue += -generalledgervalues.Value1;
                    CreditTotal += -generalledgervalues.Value1;
                    newrow.BackColor = Config.ClearCellsBackColor;
                }
                // Takes the signed value, so netTotal moves by debit minus credit for this row.
                netTotal += generalledgervalues.Value1;
            }
        }
        bool HasBalanceSearch()
        {
            if (!balanceSearch.IsEmpty) return true;
            return false;
        }
    }
}
