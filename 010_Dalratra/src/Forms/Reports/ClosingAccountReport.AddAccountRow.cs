/*
 * Builds one section of the closing-account report grid for a single account type, then repeats
 * the process for child types. It resets the shared running totals and adds a group header row. It
 * then feeds filtered rows of accountTable through AccumulateAccountRows, optionally adds
 * inventory rows, and adds one row per account read from the database. The totals are saved before
 * the recursive calls, which reset creditTotal and debitTotal for their own sections, so the
 * closing balancing row reflects only this section. rowIndex and columnIndex are shared counters
 * kept equal after each header.
 */
using System;
using System.Data;
using System.Drawing;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class ClosingAccountReport : FinalReport
    {
        #region Search Methodss
        /// <summary>
        /// Adds the rows for account type AccTp under a header reading GroupAc and Account, joined
        /// by " - ". AccTp is concatenated directly into row filters and query text.
        /// </summary>
        private void AddAccountRow(string AccTp, string GroupAc, string Account, string Subaccount, string AccType)
        {
            // The totals start at zero here and are read back after this section's rows are added,
            // to size the balancing row.
            creditTotal = debitTotal = 0;
            var Typ = "";
            var InvTpc = "";
            var InvTp = "";
            var BalTp = "";
            // Only the first row returned is used. If the option is off or nothing is read,
            // InvTpc, InvTp and BalTp stay empty, which later enables the inventory rows.
            if (chkIncludeInventory)
            {
                var TB = Dalratra.Classes.Functions.GetTBReader("SELECT Account_No,Analytic_Type,Inventory_Type FROM ACCOUNTS WHERE Global_Ledger='" + AccTp + StringTable.StringTable.GetString2(1378), DataAccessingType.Attached);
                if (TB.Read())
                {
                    InvTpc = TB.GetString("Account_No");
                    InvTp = TB.GetString("Inventory_Type");
                    BalTp = TB.GetString("Analytic_Type");
                }
            }
            var Rr1 = ReportGrid.Details.Rows.Add();
            rowIndex++;
            // Both counters step forward, then both take the larger value. For example, rowIndex 3
            // and columnIndex 5 become 4 and 6, then both become 6.
            columnIndex++;
            if (rowIndex > columnIndex)
                columnIndex = rowIndex;
            else
                rowIndex = columnIndex;
            Rr1.Type = iGRowType.ManualGroupRow;
            Rr1.CellStyle.ContentAlignment = iGContentAlignment.MiddleCenter;
            Rr1.CellStyle.BackColor = SystemColors.Control;
            Rr1.RowTextCell.Value = GroupAc + " - " + Account;
            // The view is created before CalculateClosingAmounts runs on the same table. A
            // DataView reads its table when filtered, so the rows taken below include any changes
            // that call makes.
            var MDv = new DataView(accountTable);
            if (chkIncludeInventory)
                CalculateClosingAmounts(accountTable, AccTp, InvTpc, InvTp, BalTp);
            // When this box is checked, rows are accumulated with no side. Otherwise each row's
            // side follows its Account_Balance: 150 goes to Credit, while 0 and -20 go to Debit.
            if (CheckBoxes[StringTable.StringTable.GetString2(1307040)].Checked)
            {
                MDv.RowFilter = StringTable.StringTable.GetString2(1308072) + AccTp + StringTable.StringTable.GetString2(1378);
                // ToTable copies the filtered rows, so the loop indexes a fixed set rather than
                // the live view.
                var Tb = MDv.ToTable();
                for (var j = 0; j < Tb.Rows.Count; j++)
                    AccumulateAccountRows(BalanceSide.None, Tb.Rows[j], 0, AccTp);
            }
            else
            {
                MDv.RowFilter = StringTable.StringTable.GetString2(1308166) + AccTp + StringTable.StringTable.GetString2(1308202);
                var Tb = MDv.ToTable();
                for (var j = 0; j < Tb.Rows.Count; j++)
                    AccumulateAccountRows((Dalratra.Classes.Functions.CNumber(Tb.Rows[j]["Account_Balance"]) > 0 ? BalanceSide.Credit : BalanceSide.Debit), Tb.Rows[j], 0, AccTp);
            }
            // The account list is fetched here but used only after the inventory rows, so
            // inventory lines appear above the account lines.
            var tb2 = Dalratra.Classes.Functions.GetTable(StringTable.StringTable.GetString2(900272) + AccTp + StringTable.StringTable.GetString2(1378), DataAccessingType.Attached);
            double Bal = 0;
            if (IsInventInPeriod)
            {
                // The trading inventory line is added only when InvTpc has no text, and only if
                // the period start value exceeds 10.
                if (Dalratra.Classes.Functions.NoText(InvTpc))
                {
                    if (FromDate2.DateValue > 10)
                    {
                        // The total runs up to the day before FromDate2, giving the position at
                        // the start of the period. It is divided by AmountField.Value, and a zero
                        // result adds no row.
                        Bal = Dalratra.Classes.DatabaseValues.ClosingAccountInventoryTotal(0, FromDate2.DateValue - 1, AccTp, PriceMode, ClosingInventoryType.Trading, DepartmentSearch.Value, CheckBoxes[StringTable.StringTable.GetString2(129650)].Checked, ProjectSearch.Value, CategorySearch.Value, this[StringTable.StringTable.GetString2(285846)], ReportOptions[StringTable.StringTable.GetString2(211624)], ReportOptions[StringTable.StringTable.GetString2(211716)], ReportOptions[StringTable.StringTable.GetString2(211674)], CurrencySearch2.Value, ReportOptions[StringTable.StringTable.GetString2(354360)], ReportOptions[StringTable.StringTable.GetString2(354476)], ReportOptions[StringTable.StringTable.GetString2(354592)], ReportOptions[StringTable.StringTable.GetString2(354708)], ReportOptions[StringTable.StringTable.GetString2(354824)], GetFilterValue(1), GetFilterValue(2), GetFilterValue(3), GetFilterValue(4), GetFilterValue(5)) / AmountField.Value;
                        if (Bal != 0)
                            AddRow(BalanceSide.Debit, Bal, Translator.Term("Trading Inventory"), null, null, null);
                    }
                }

                // Two totals are taken at ClosingDate, one for balance-sheet inventory and one for
                // trading inventory. The first is posted as a debit and the second as a credit,
                // both under the same label. Each is skipped when it equals zero.
                if (Dalratra.Classes.Functions.NoText(InvTp))
                {
                    var Dt = ClosingDate.DateValue;
                    Bal = Dalratra.Classes.DatabaseValues.ClosingAccountInventoryTotal(0, Dt, AccTp, PriceMode, ClosingInventoryType.BalanceSheet, DepartmentSearch.Value, CheckBoxes[StringTable.StringTable.GetString2(129650)].Checked, ProjectSearch.Value, CategorySearch.Value, this[StringTable.StringTable.GetString2(285846)], ReportOptions[StringTable.StringTable.GetString2(211624)], ReportOptions[StringTable.StringTable.GetString2(211716)], ReportOptions[StringTable.StringTable.GetString2(211674)], CurrencySearch2.Value, ReportOptions[StringTable.StringTable.GetString2(354360)], ReportOptions[StringTable.StringTable.GetString2(354476)], ReportOptions[StringTable.StringTable.GetString2(354592)], ReportOptions[StringTable.StringTable.GetString2(354708)], ReportOptions[StringTable.StringTable.GetString2(354824)], GetFilterValue(1), GetFilterValue(2), GetFilterValue(3), GetFilterValue(4), GetFilterValue(5));
                    if (Bal != 0)
                        AddRow(BalanceSide.Debit, Bal, Translator.Term("Balance Sheet Inventory"), null, null, null);
                    Bal = Dalratra.Classes.DatabaseValues.ClosingAccountInventoryTotal(0, Dt, AccTp, PriceMode, ClosingInventoryType.Trading, DepartmentSearch.Value, CheckBoxes[StringTable.StringTable.GetString2(129650)].Checked, ProjectSearch.Value, CategorySearch.Value, this[StringTable.StringTable.GetString2(285846)], ReportOptions[StringTable.StringTable.GetString2(211624)], ReportOptions[StringTable.StringTable.GetString2(211716)], ReportOptions[StringTable.StringTable.GetString2(211674)], CurrencySearch2.Value, ReportOptions[StringTable.StringTable.GetString2(354360)], ReportOptions[StringTable.StringTable.GetString2(354476)], ReportOptions[StringTable.StringTable.GetString2(354592)], ReportOptions[StringTable.StringTable.GetString2(354708)], ReportOptions[StringTable.StringTable.GetString2(354824)], GetFilterValue(1), GetFilterValue(2), GetFilterValue(3), GetFilterValue(4), GetFilterValue(5));
                    if (Bal != 0)
                        AddRow(BalanceSide.Credit, Bal, Translator.Term("Balance Sheet Inventory"), null, null, null);
                }
            }

            for (var j = 0; j < tb2.Rows.Count; j++)
            {
                var AN = tb2.Rows[j][StringTable.StringTable.GetString2(6330)].ToString();
                // Each account's debit and credit balances over FromDate2 to ClosingDate come from
                // ClosingAccountBalance. The account number is read from the column fetched with
                // the key passed on the line above.
                var Ab = Dalratra.Classes.DatabaseValues.ClosingAccountBalance(AN, FromDate2.DateValue, ClosingDate.DateValue, PriceMode, CurrencySearch2.Value, AmountField.Value, DepartmentSearch.Value, CheckBoxes[StringTable.StringTable.GetString2(129028)].Checked, CheckBoxes[StringTable.StringTable.GetString2(129650)].Checked, CategorySearch.Value, ProjectSearch.Value, this[StringTable.StringTable.GetString2(1307462)], ReportOptions[StringTable.StringTable.GetString2(211624)], ReportOptions[StringTable.StringTable.GetString2(211716)], ReportOptions[StringTable.StringTable.GetString2(211674)], this[StringTable.StringTable.GetString2(285846)], 1, ReportOptions[StringTable.StringTable.GetString2(354360)], ReportOptions[StringTable.StringTable.GetString2(354476)], ReportOptions[StringTable.StringTable.GetString2(354592)], ReportOptions[StringTable.StringTable.GetString2(354708)], ReportOptions[StringTable.StringTable.GetString2(354824)], GetFilterValue(1), GetFilterValue(2), GetFilterValue(3), GetFilterValue(4), GetFilterValue(5));
                // The amount is signed and always posted on the credit side. Credit 500 and debit
                // 200 give 300, while credit 100 and debit 400 give -300.
                Bal = Ab.CreditBalance - Ab.DebitBalance;
                // The label column depends on which balance is larger. A credit-heavy account uses
                // one alternate column and a debit-heavy account uses another, but only when that
                // column has text. Equal balances, or an empty alternate, fall back to the default
                // column.
                if (Ab.CreditBalance > Ab.DebitBalance && !Dalratra.Classes.Functions.NoText(tb2.Rows[j][StringTable.StringTable.GetString2(1308328)]))
                    Typ = Dalratra.Classes.Functions.CString(tb2.Rows[j][StringTable.StringTable.GetString2(1308328)]);
                else if (Ab.DebitBalance > Ab.CreditBalance && !Dalratra.Classes.Functions.NoText(tb2.Rows[j][StringTable.StringTable.GetString2(1308372)]))
                    Typ = Dalratra.Classes.Functions.CString(tb2.Rows[j][StringTable.StringTable.GetString2(1308372)]);
                else
                    Typ = tb2.Rows[j][StringTable.StringTable.GetString2(762468)].ToString();
                AddRow(BalanceSide.Credit, Bal, tb2.Rows[j][StringTable.StringTable.GetString2(49420)].ToString() + " - " + Typ, tb2.Rows[j][StringTable.StringTable.GetString2(49420)], Typ, tb2.Rows[j][StringTable.StringTable.GetString2(762508)]);
            }

            // The value -1 is passed to AddRowInternal as the index argument of the balancing row.
            var BalIndex = -1;
            // These snapshots are taken before the recursive calls below reset creditTotal and
            // debitTotal. They keep the balancing row tied to this section alone.
            var CrT = creditTotal;
            var DbT = debitTotal;
            // Child types are expanded only when primarySearch has text and this option is set.
            // The query joins fixed text, the security level for ClosingAccounts and AccTp.
            if (!Dalratra.Classes.Functions.NoText(primarySearch.Value) && this[StringTable.StringTable.GetString2(1307660)])
            {
                var Parts = new string[5];
                Parts[0] = StringTable.StringTable.GetString2(1308414);
                var Lvl = Dalratra.Classes.DatabaseValues.SecurityLevel(SearchControlType.ClosingAccounts);
                Parts[1] = Lvl.ToString();
                Parts[2] = StringTable.StringTable.GetString2(1308492);
                Parts[3] = AccTp;
                Parts[4] = StringTable.StringTable.GetString2(900370);
                var Tb3 = Dalratra.Classes.Functions.GetTable(string.Concat(Parts), DataAccessingType.Attached);
                // Each child type gets its own header, rows and balancing row, all placed before
                // this section's balancing row. Recursion goes as deep as the returned rows lead.
                for (var j = 0; j < Tb3.Rows.Count; j++)
                    AddAccountRow(Tb3.Rows[j][StringTable.StringTable.GetString2(6330)].ToString(), Tb3.Rows[j][StringTable.StringTable.GetString2(49420)].ToString(), Tb3.Rows[j][StringTable.StringTable.GetString2(762468)].ToString(), Dalratra.Classes.Functions.CString(Tb3.Rows[j][StringTable.StringTable.GetString2(1308372)]), Dalratra.Classes.Functions.CString(Tb3.Rows[j][StringTable.StringTable.GetString2(1308328)]));
            }

            // The absolute difference is compared against 0.001, so floating-point residue from
            // summing many amounts does not create a balancing row.
            var ShowDiff = DbT - CrT;
            if (ShowDiff < 0)
                ShowDiff = ShowDiff * -1;
            if (this[StringTable.StringTable.GetString2(1307678)] && ShowDiff > 0.001)
            {
                // The difference is posted on the side with the larger total. For example, debits
                // of 1200 and credits of 900 add a Debit row of 300. The label comes from a lookup
                // for AccTp, passed to IsEmpty together with a translated term.
                if (DbT > CrT)
                    AddRowInternal(BalanceSide.Debit, DbT - CrT, Dalratra.Classes.Functions.IsEmpty(Dalratra.Classes.Functions.GetString(StringTable.StringTable.GetString2(1308546) + AccTp + StringTable.StringTable.GetString2(1378), DataAccessingType.Disconnected), Term(StringTable.StringTable.GetString2(33276))), null, null, null, false, BalIndex);
                else if (CrT > DbT)
                    AddRowInternal(BalanceSide.Credit, CrT - DbT, Dalratra.Classes.Functions.IsEmpty(Dalratra.Classes.Functions.GetString(StringTable.StringTable.GetString2(1308664) + AccTp + StringTable.StringTable.GetString2(1378), DataAccessingType.Disconnected), Term(StringTable.StringTable.GetString2(33276))), null, null, null, false, BalIndex);
            }
        }
        #endregion
    }
}
