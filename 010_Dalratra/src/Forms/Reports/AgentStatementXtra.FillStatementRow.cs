/*
 * Adds one bill to an agent statement grid and keeps the form's running balance and its two totals
 * in step. In detailed mode it adds a coloured parent row, then child rows for carry-over and
 * payments, then passes the running balance to FillRow. In summary mode it adds no parent row and
 * only updates the totals. In both modes, an expenses child row follows when the bill has
 * expenses.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;

using Dalratra.Classes;
using Dalratra.Forms;
using Dalratra.Forms.Inherits;
using Dalratra.Controls;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.ViewData.ObdavoReportView;

using TenTec.Windows.iGridLib;
using XPExplorerBar;
using Elegant.Ui;

namespace Dalratra.Forms.Reports {
  public partial class AgentStatementXtra : FinalReport {
    string GetTranslatedLabel() {
      if (labelText.Length < 1) labelText = Translator.Term(labelText);
      return labelText;
    }
    void FillStatementRow(TBReader R, ReportGrid grid) {
      iGRow oRow = null;
      string gType = R.GetString("BGroup_Type");
      // The running total is updated only for bills whose group type equals agentAccount, or for
      // every bill when agentAccount is shorter than five characters.
      showRunningTotal = agentAccount == gType || agentAccount.Length < 5;
      MvInfo info = new MvInfo(R.GetString("B_Number"), R.GetString("B_OrderNumber"), gType, SourceType.Bill);
      Double carryOver = 0, payments = 0;
      // The sign of B_Account chooses the Plus or Minus column for each amount below.
      int minus = R.GetInt("B_Account");
      Double profit = 0;
      if (isDetailed) {
        oRow = grid.Rows.Add();
        oRow.TreeButton = iGTreeButtonState.Visible;
        oRow.Expanded = true;
        if (grid.Cols.Count > 0) oRow.Cells[0].Tag = info;
        oRow.Cells["NoCheck"].Value = oRow.Cells["Note"].Value = R["B_Note"];
        // Bills of type 2 are green or blue depending on the account sign. Bills of any other type
        // are red and have their currency name appended to the note.
        if (R.GetInt("B_Type") == 2) {
          if (minus > 0) oRow.ForeColor = Color.Green;
          else oRow.ForeColor = Color.Blue;
        } else {
          oRow.ForeColor = Color.Red;
          oRow.Cells["NoCheck"].Value = oRow.Cells["Note"].Value = Functions.CString(oRow.Cells["Note"].Value) + " (" + Translator.Term(R.GetString("BCurrency_Name")) + ")";
        }
      }
      // Fills carryOver and payments through ref and returns the bill's profit. It must run before
      // the child rows below, which read those values.
      profit = CalculateBillAmounts(ref carryOver, ref payments, grid, info, R, R.GetDouble("B_Balance"));
      if (isDetailed) {
        if (includeCarryOver) {
          // Shows the carry-over as a positive value. For example, carryOver -30 with a positive
          // account puts 30 in Plus.
          if (!(carryOver == 0)) {
            iGRow subRow = grid.Rows.Add(); subRow.Level = 1;
            if (carryOver > 0) {
              if (minus < 0) subRow.Cells["Minus"].Value = carryOver;
              else subRow.Cells["Plus"].Value = carryOver;
            } else {
              if (minus < 0) subRow.Cells["Minus"].Value = -carryOver;
              else subRow.Cells["Plus"].Value = -carryOver;
            }
            if (grid.Cols.KeyExists("Note")) subRow.Cells["NoCheck"].Value = subRow.Cells["Note"].Value = Translator.Term("OAmount");
            // Totals[0] collects Plus amounts and Totals[1] collects Minus amounts. They change
            // only for bills of the agent's own group type.
            if (agentAccount == Functions.CString(gType)) {
              if (minus < 0) {
                RunningDifference -= carryOver;
                Totals[1] = Totals[1] + carryOver;
              } else {
                RunningDifference += carryOver;
                Totals[0] = Totals[0] + carryOver;
              }
            }
          }
          if (payments > 0) {
            iGRow subRow = grid.Rows.Add(); subRow.Level = 1;
            // Payments go in the column opposite to a positive carry-over for the same account
            // sign.
            if (minus > 0) subRow.Cells["Minus"].Value = payments; else subRow.Cells["Plus"].Value = payments;
            if (grid.Cols.KeyExists("Note")) subRow.Cells["NoCheck"].Value = subRow.Cells["Note"].Value = Translator.Term("PayDoneFor");
            if (agentAccount == Functions.CString(gType)) {
              if (minus > 0) RunningDifference -= payments; else RunningDifference += payments;
              if (minus > 0) Totals[1] = Totals[1] + payments; else Totals[0] = Totals[0] + payments;
            }
          }
        }
        // A profit of zero leaves both columns empty.
        if (profit > 0) oRow.Cells["Plus"].Value = profit.ToString(DatabaseProperties.ValuesFormat); else if (profit < 0) oRow.Cells["Minus"].Value = (-profit).ToString(DatabaseProperties.ValuesFormat);
        // The sum added here counts toward the running total but not toward the displayed profit.
        if (includeCarryOver) profit += SumGridAmounts(R.GetString("B_Number"), grid, info);
        if (showRunningTotal) {
          RunningDifference += profit;
          if (profit > 0) {
            Totals[0] = Totals[0] + profit;
          } else {
            Totals[1] = Totals[1] + (profit * -1);
          }
        }
        // FillRow receives the balance after this bill.
        FillRow(oRow, R, RunningDifference);
      } else {
        // Unlike detailed mode, a short agentAccount does not enable the running total here.
        if (agentAccount == gType) {
          RunningDifference += profit;
          if (profit > 0) {
            Totals[0] = Totals[0] + profit;
          } else {
            Totals[1] = Totals[1] + profit * -1;
          }
        }
      }
      // Bills of type 3 never produce an expenses row.
      double totalExpenses = (R.GetInt("B_Type") != 3) ? R.GetDouble("B_Expenses") : 0;
      if (totalExpenses > 0) {
        oRow = grid.Rows.Add();
        oRow.ForeColor = Color.Red;
        oRow.Selectable = iGBool.False;
        oRow.Level = 1;
        if (minus > 0) {
          oRow.Cells["Plus"].Value = totalExpenses;
          if (R.GetString("B_PayCurrency") == CurrencySearch2.Value) {
            Totals[0] = Totals[0] + totalExpenses;
            RunningDifference += totalExpenses;
          } else {
            // Foreign-currency expenses are converted by B_Rate divided by AmountField. For
            // example, 100 at rate 2 with AmountField 4 adds 50.
            Totals[0] = Totals[0] + (totalExpenses * R.GetDouble("B_Rate")) / AmountField.Value;
            RunningDifference += totalExpenses * R.GetDouble("B_Rate") / AmountField.Value;
          }
        } else {
          oRow.Cells["Minus"].Value = totalExpenses;
          if (R.GetString("B_PayCurrency") == CurrencySearch2.Value) {
            Totals[1] = Totals[1] + totalExpenses;
            RunningDifference -= totalExpenses;
          } else {
            Totals[1] = Totals[1] + (totalExpenses * R.GetDouble("B_Rate")) / AmountField.Value;
            RunningDifference -= (totalExpenses * R.GetDouble("B_Rate")) / AmountField.Value;
          }
        }
        oRow.Cells["NoCheck"].Value = oRow.Cells["Note"].Value = GetTranslatedLabel();
        // Shows the balance after the expenses.
        oRow.Cells["Balance"].Value = RunningDifference;
      }
    }
  }
}
