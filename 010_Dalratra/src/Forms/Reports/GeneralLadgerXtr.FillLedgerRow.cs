/*
 * Builds the opening-balance row of a ledger report when a start date is set and the all-items box
 * is ticked. The balance comes from the account's previous balance, or from a cost-center balance
 * lookup when no account is given and the cost-center search value is longer than five characters.
 * A positive first value becomes a blue debit row, a negative one a red credit row with its signs
 * flipped, and zero adds no row. The caller's totals and the form's DebitTotal, CreditTotal and
 * BalanceDifference fields all accumulate, so repeated calls add up across accounts.
 */
using Elegant.Ui;
using System;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
  public partial class GeneralLadgerXtr : FinalReport
  {
    #region CalculateFunctions
    /// <summary>
    /// TotalDebit and TotalCredit are passed by reference so the caller keeps one running sum over
    /// several calls; CCode is only written into the row's last cell.
    /// </summary>
    private void FillLedgerRow(string Account, string Currency
     , double ExchangeRate, bool Normal, ref double TotalDebit
      , ref double TotalCredit, string CCode)
    {

      // Without a start date (DateValue not above zero) or with the all-items box clear, the
      // method changes nothing.
      if (FromDate2.DateValue > 0 && CheckBoxes[AllText].Checked)
      {
        // Starting at zero means that when neither source applies, no row is added and
        // BalanceDifference gains nothing.
        TowDoubleValues Value = new TowDoubleValues(0, 0);
        if (Account.Length > 0)
          Value = GetPreviousBalance(Account, Currency, ExchangeRate, Normal);
        else if (SrhMainCost.Value.Length > 5)
          Value = Dalratra.Classes.DatabaseValues.CostCenterBalance(Account, Currency, AmountField.Value, 0, FromDate2.DateValue);

        if (Value.Value1 > 0)
        {
          iGRow Row1 = ReportGrid.Details.Rows.Add();
          Row1.Cells[coldebit.Index].Value = Value.Value1;
          Row1.Cells[coltotal.Index].Value = Row1.Cells[coldebitcurrency.Index].Value;
          // The rate is derived from the two balance values, with Value2 divided against Value1 by
          // Ratio.
          Row1.Cells[colrate.Index].Value = Dalratra.Classes.Functions.Ratio(Value.Value2, Value.Value1);
          iGCell cell = Row1.Cells[coldate.Index];
          DateTime date = FromDate2.Value;
          // The row is dated one day before the start date, since it shows the balance carried
          // into the period.
          cell.Value = date.AddDays(-1);
          Row1.Cells[colcurrency.Index].Value = Dalratra.Classes.DatabaseValues.CurrencyName(Currency);
          Row1.Cells[colaccount.Index].Value = Dalratra.Classes.DatabaseValues.AccountCodeandName(Account);
          iGCell cell2 = Row1.Cells[collanguage.Index];
          iGCell cell3 = Row1.Cells[collanguageheader.Index];
          string value = Dalratra.Translator.Term(Translator.Iterms.Debit);
          cell3.Value = value;
          cell2.Value = value;
          Row1.Cells[collastupdate.Index].Value = CCode;
          TotalDebit = TotalDebit + Value.Value1;
          DebitTotal = DebitTotal + Value.Value1;
          Row1.ForeColor = Color.Blue;
        }
        else if (Value.Value1 < 0)
        {
          iGRow Row1 = ReportGrid.Details.Rows.Add();
          // Credits are stored as positives: for Value1 of -250 the credit cell shows 250, the
          // total cell keeps -250 and TotalCredit grows by 250.
          Row1.Cells[colcredit.Index].Value = -Value.Value1;
          Row1.Cells[colcreditcurrency.Index].Value = -Value.Value2;
          Row1.Cells[coltotal.Index].Value = Value.Value1;
          Row1.Cells[colrate.Index].Value = Dalratra.Classes.Functions.Ratio(Value.Value2, Value.Value1);
          Row1.Cells[coldate.Index].Value = FromDate2.Value.AddDays(-1);
          Row1.Cells[colcurrency.Index].Value = Dalratra.Classes.DatabaseValues.CurrencyName(Currency);
          Row1.Cells[colaccount.Index].Value = Dalratra.Classes.DatabaseValues.AccountCodeandName(Account);
          iGCell cell4 = Row1.Cells[collanguage.Index];
          iGCell cell5 = Row1.Cells[collanguageheader.Index];
          string cid = Translator.Term(Translator.Iterms.Debit);
          string arg = cid;
          cell5.Value = cid;
          cell4.Value = arg;
          Row1.Cells[collastupdate.Index].Value = CCode;
          TotalCredit = TotalCredit + -Value.Value1;
          CreditTotal = CreditTotal + -Value.Value1;
          Row1.ForeColor = Color.Red;
        }
        // The signed value is added, so a debit balance raises the difference and a credit balance
        // lowers it.
        BalanceDifference = BalanceDifference + Value.Value1;
      }
    }
    #endregion

    // GeneralLadgerXtr's grid columns and option key that FillLedgerRow (GeneralLadgerXtr.FillLedgerRow.cs) reads and no piece declares.
    // The opening-balance row's columns; their keys are hidden strings, so nothing here binds them to the grid's columns.
    private iGCol coldebit;
    private iGCol colcredit;
    private iGCol coldebitcurrency;
    private iGCol colcreditcurrency;
    private iGCol coltotal;
    private iGCol colrate;
    private iGCol coldate;
    private iGCol colcurrency;
    private iGCol colaccount;
    private iGCol collanguage;
    private iGCol collanguageheader;
    private iGCol collastupdate;

    // The CheckBoxes key of the all-items choice; the code does not show its value, so it holds its own name.
    private const string AllText = "AllText";
  }
}
