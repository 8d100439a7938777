/*
 * Builds one set of entries from rows read through a dynamically assembled query and writes them
 * with a series of commands. Flags on financeCycle decide the query's filter fragments and which
 * query form is used. When the query returns rows, a header command goes first, under a freshly
 * generated identifier. Each row with a non-zero amount then gets its own command, and an optional
 * expense entry may follow. A closing command records the accumulated net amount, so every command
 * in one run shares the same CurrencyID and myDate.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        private void BuildLedgerStatement()
        {
            // WhereAnd and WhereAnd2 are built together from three flags. A set flag adds the same
            // fragment to both. A cleared flag adds an alternative fragment to WhereAnd2 only. So
            // WhereAnd2 always ends up with three fragments, while WhereAnd holds only those for
            // set flags and can stay empty.
            string WhereAnd = "";
            // The value used in the queries and in the header is one more than the numeric date
            // value of the cycle's end date.
            double myDate = Functions.GetDateValue(financeCycle.eDDate.Value.Date) + 1d;
            string WhereAnd2 = "";
            if (financeCycle[StringTable.StringTable.GetString2(631990)])
            {
                // The first flag assigns WhereAnd2 with = rather than +=, so the later fragments
                // always follow this one.
                WhereAnd += StringTable.StringTable.GetString2(1636150);
                WhereAnd2 = StringTable.StringTable.GetString2(1636150);
            }
            else
                WhereAnd2 = StringTable.StringTable.GetString2(1636190);
            if (financeCycle[StringTable.StringTable.GetString2(632110)])
            {
                WhereAnd += StringTable.StringTable.GetString2(1636244);
                WhereAnd2 += StringTable.StringTable.GetString2(1636244);
            }
            else
                WhereAnd2 += StringTable.StringTable.GetString2(1636268);
            if (financeCycle[StringTable.StringTable.GetString2(632220)])
            {
                WhereAnd += StringTable.StringTable.GetString2(1636304);
                WhereAnd2 += StringTable.StringTable.GetString2(1636304);
            }
            else
                WhereAnd2 += StringTable.StringTable.GetString2(1636326);
            string ItemSub = "";
            string sql = "";
            // When this flag is not set, the query is built around a currency column named from
            // DefaultCurrency and an accounts subquery. Otherwise a shorter query form without
            // them is used.
            if (!financeCycle[StringTable.StringTable.GetString2(631904)])
            {
                string CurrencyColumn = StringTable.StringTable.GetString2(700880) + DatabaseProperties.DefaultCurrency +
                    StringTable.StringTable.GetString2(2094);
                // ItemSub is filled only when these two flags differ, and the flag that is set
                // picks the fragment. When both are set or both are cleared, ItemSub stays empty
                // and adds nothing to the query.
                if (financeCycle[StringTable.StringTable.GetString2(129028)] != financeCycle[StringTable.StringTable.GetString2(129650)])
                {
                    if (financeCycle[StringTable.StringTable.GetString2(129028)])
                        ItemSub = StringTable.StringTable.GetString2(1636360);
                    else
                        ItemSub = StringTable.StringTable.GetString2(1636398);
                }
                string AccountsSub = StringTable.StringTable.GetString2(701056) + CurrencyColumn +
                    StringTable.StringTable.GetString2(701310) + CurrencyColumn +
                    StringTable.StringTable.GetString2(1636436);
                sql = StringTable.StringTable.GetString2(1636522) + WhereAnd2 +
                    StringTable.StringTable.GetString2(1636610) + CurrencyColumn +
                    StringTable.StringTable.GetString2(1637088) + AccountsSub +
                    StringTable.StringTable.GetString2(1637686) + myDate.ToString() +
                    StringTable.StringTable.GetString2(286848) + ItemSub +
                    StringTable.StringTable.GetString2(508906) + WhereAnd +
                    StringTable.StringTable.GetString2(1638254);
            }
            else
            {
                // This is the same rule as the other branch, but with different fragments for the
                // shorter query form.
                if (financeCycle[StringTable.StringTable.GetString2(129028)] != financeCycle[StringTable.StringTable.GetString2(129650)])
                {
                    if (financeCycle[StringTable.StringTable.GetString2(129028)])
                        ItemSub = StringTable.StringTable.GetString2(1638322);
                    else
                        ItemSub = StringTable.StringTable.GetString2(1638356);
                }
                sql = StringTable.StringTable.GetString2(385930) + WhereAnd2 +
                    StringTable.StringTable.GetString2(1638390) + myDate.ToString() + ItemSub +
                    StringTable.StringTable.GetString2(1639056) + WhereAnd +
                    StringTable.StringTable.GetString2(1639080);
            }

            DataTable DataAccounts = Functions.GetTable(sql, DataAccessingType.Default);
            // An empty result writes nothing at all, not even the header command.
            if (DataAccounts.Rows.Count > 0)
            {
                // The decimal count for rounding comes from the part of ValuesFormat after the
                // first dot, read as an integer. For example, "n.2" gives 2. With no dot, rounding
                // uses 0 decimals, and a non-numeric second part makes Convert.ToInt32 throw.
                string[] values = DatabaseProperties.ValuesFormat.Split('.');
                int NoExpress = 0;
                if (values.Length > 1)
                    NoExpress = Convert.ToInt32(values[1]);
                // A new GUID ties the header to every later command in this run.
                string CurrencyID = Guid.NewGuid().ToString();
                string Currency = DatabaseProperties.DefaultCurrency;
                double CurrencyRate = DatabaseValues.CurrencyRate(Currency);

                string OrderNote = Translator.Term(StringTable.StringTable.GetString2(1376204));
                string AccountProfit = financeCycle.SrhProfitAccount.Value;

                // The header command is written once, before any per-row command. It carries the
                // shifted date, today's value, the default currency, its rate and the translated
                // note.
                ExecuteCommand(StringTable.StringTable.GetString2(1639194) + CurrencyID +
                    StringTable.StringTable.GetString2(1320798) + myDate.ToString() +
                    StringTable.StringTable.GetString2(5004) + Functions.TodayValue().ToString() +
                    StringTable.StringTable.GetString2(5020) + Currency +
                    StringTable.StringTable.GetString2(4984) + CurrencyRate.ToString() +
                    StringTable.StringTable.GetString2(5010) + OrderNote +
                    StringTable.StringTable.GetString2(2094));

                // NetPrice adds up the InPrice of every row that is written, plus the scaled
                // expense amount. It drives the final balancing command.
                double NetPrice = 0d;
                for (int i = 0; i < DataAccounts.Rows.Count; i++)
                {
                    // Each non-blank note field adds a quoted value with single quotes doubled,
                    // plus a matching column fragment. ItemNote and NoteColumns therefore grow in
                    // step, and their order stays aligned in the command.
                    string ItemNote = "";
                    string NoteColumns = "";
                    if (!Functions.NoText(DataAccounts.Rows[i][StringTable.StringTable.GetString2(1463284)]))
                    {
                        ItemNote += StringTable.StringTable.GetString2(5020) +
                            Functions.CString(DataAccounts.Rows[i][StringTable.StringTable.GetString2(1463284)]).Replace("'", "''") +
                            StringTable.StringTable.GetString2(1378);
                        NoteColumns += StringTable.StringTable.GetString2(1474632);
                    }
                    if (!Functions.NoText(DataAccounts.Rows[i][StringTable.StringTable.GetString2(36596)]))
                    {
                        ItemNote += StringTable.StringTable.GetString2(5020) +
                            Functions.CString(DataAccounts.Rows[i][StringTable.StringTable.GetString2(36596)]).Replace("'", "''") +
                            StringTable.StringTable.GetString2(1378);
                        NoteColumns += StringTable.StringTable.GetString2(1474594);
                    }
                    if (!Functions.NoText(DataAccounts.Rows[i][StringTable.StringTable.GetString2(36484)]))
                    {
                        ItemNote += StringTable.StringTable.GetString2(5020) +
                            Functions.CString(DataAccounts.Rows[i][StringTable.StringTable.GetString2(36484)]).Replace("'", "''") +
                            StringTable.StringTable.GetString2(1378);
                        NoteColumns += StringTable.StringTable.GetString2(1474614);
                    }

                    // Each amount is the difference of two columns rounded to NoExpress decimals.
                    // For example, 150.456 minus 50.2 with 2 decimals gives 100.26.
                    double OutPrice = Math.Round(Functions.CNumber(DataAccounts.Rows[i][StringTable.StringTable.GetString2(12492)]) -
                        Functions.CNumber(DataAccounts.Rows[i][StringTable.StringTable.GetString2(12530)]), NoExpress);
                    double InPrice = Math.Round(Functions.CNumber(DataAccounts.Rows[i][StringTable.StringTable.GetString2(12478)]) -
                        Functions.CNumber(DataAccounts.Rows[i][StringTable.StringTable.GetString2(12514)]), NoExpress);
                    // When the option found for this row's value is set, InPrice is replaced by
                    // OutPrice times the returned number. For example, 100.26 times 0.5 gives
                    // 50.13.
                    NumberAndBoolean OptionsVAT = FindCurrencyNumber(Functions.CString(DataAccounts.Rows[i][StringTable.StringTable.GetString2(11784)]));
                    if (OptionsVAT.Optiion1)
                        InPrice = OutPrice * OptionsVAT.Number1;
                    // Rows whose InPrice is zero are skipped entirely and do not affect NetPrice.
                    if (InPrice != 0d)
                    {
                        // A zero OutPrice becomes a tiny value with the sign of InPrice, so one of
                        // the two out columns written below is non-zero.
                        if (OutPrice == 0d) OutPrice = InPrice > 0d ? 0.00001 : -0.00001;

                        // Each signed amount is split across two columns, one for the positive
                        // part and one for the negated negative part. For example, InPrice -20 is
                        // written as 0 and 20, and InPrice 50 as 50 and 0.
                        ExecuteCommand(StringTable.StringTable.GetString2(1639380) + NoteColumns +
                            StringTable.StringTable.GetString2(437754) + CurrencyID +
                            StringTable.StringTable.GetString2(3056) +
                            Functions.CString(DataAccounts.Rows[i][StringTable.StringTable.GetString2(83526)]) +
                            StringTable.StringTable.GetString2(3056) +
                            Functions.CString(DataAccounts.Rows[i][StringTable.StringTable.GetString2(11784)]) +
                            StringTable.StringTable.GetString2(4984) + (InPrice > 0d ? InPrice : 0d).ToString() +
                            StringTable.StringTable.GetString2(5004) + (InPrice < 0d ? -InPrice : 0d).ToString() +
                            StringTable.StringTable.GetString2(5004) + (OutPrice > 0d ? OutPrice : 0d).ToString() +
                            StringTable.StringTable.GetString2(5004) + (OutPrice < 0d ? -OutPrice : 0d).ToString() +
                            StringTable.StringTable.GetString2(5020) + AccountProfit +
                            StringTable.StringTable.GetString2(4972) + OrderNote +
                            StringTable.StringTable.GetString2(1378) + ItemNote +
                            StringTable.StringTable.GetString2(8254));
                        NetPrice += InPrice;
                    }
                }
                // The expense entry needs both the flag and a non-zero NmbInv number.
                if (financeCycle[StringTable.StringTable.GetString2(632330)] && financeCycle.NmbInv.Number != 0d)
                {
                    // The amount is rounded to 5 decimals. Its sign picks one of two command
                    // forms, and a negative amount is negated so the written amounts are positive.
                    // For example, -12.5 is written as 12.5, with 12.5 times the rate beside it.
                    double ItemExpenes = Math.Round(financeCycle.NmbInv.Number, 5);
                    if (ItemExpenes > 0d)
                        ExecuteCommand(StringTable.StringTable.GetString2(1475810) + CurrencyID +
                            StringTable.StringTable.GetString2(3056) + financeCycle.SrhInvAccount.Value +
                            StringTable.StringTable.GetString2(3056) + Currency +
                            StringTable.StringTable.GetString2(4984) + (ItemExpenes * CurrencyRate).ToString() +
                            StringTable.StringTable.GetString2(5004) + ItemExpenes.ToString() +
                            StringTable.StringTable.GetString2(5020) + AccountProfit +
                            StringTable.StringTable.GetString2(4972) + OrderNote +
                            StringTable.StringTable.GetString2(2094));
                    else
                        ExecuteCommand(StringTable.StringTable.GetString2(1476026) + CurrencyID +
                            StringTable.StringTable.GetString2(3056) + financeCycle.SrhInvAccount.Value +
                            StringTable.StringTable.GetString2(3056) + Currency +
                            StringTable.StringTable.GetString2(4984) + (ItemExpenes * CurrencyRate * -1d).ToString() +
                            StringTable.StringTable.GetString2(5004) + (-ItemExpenes).ToString() +
                            StringTable.StringTable.GetString2(5020) + AccountProfit +
                            StringTable.StringTable.GetString2(4972) + OrderNote +
                            StringTable.StringTable.GetString2(2094));
                    // The expense joins NetPrice multiplied by CurrencyRate, whereas row amounts
                    // join NetPrice unscaled.
                    NetPrice += ItemExpenes * CurrencyRate;
                }

                // The final command uses the opposite command form to the expense entry for the
                // same sign. A positive NetPrice uses the form a negative expense uses, and the
                // reverse. Negative totals are negated, and nothing is written when NetPrice is
                // exactly zero.
                if (NetPrice != 0d)
                {
                    if (NetPrice > 0d)
                        ExecuteCommand(StringTable.StringTable.GetString2(1476026) + CurrencyID +
                            StringTable.StringTable.GetString2(3056) + financeCycle.SrhProfitAccount.Value +
                            StringTable.StringTable.GetString2(3056) + Currency +
                            StringTable.StringTable.GetString2(4984) + (NetPrice * CurrencyRate).ToString() +
                            StringTable.StringTable.GetString2(5004) + NetPrice.ToString() +
                            StringTable.StringTable.GetString2(5020) + AccountProfit +
                            StringTable.StringTable.GetString2(4972) + OrderNote +
                            StringTable.StringTable.GetString2(2094));
                    else
                        ExecuteCommand(StringTable.StringTable.GetString2(1475810) + CurrencyID +
                            StringTable.StringTable.GetString2(3056) + financeCycle.SrhProfitAccount.Value +
                            StringTable.StringTable.GetString2(3056) + Currency +
                            StringTable.StringTable.GetString2(4984) + (NetPrice * CurrencyRate * -1d).ToString() +
                            StringTable.StringTable.GetString2(5004) + (-NetPrice).ToString() +
                            StringTable.StringTable.GetString2(5020) + AccountProfit +
                            StringTable.StringTable.GetString2(4972) + OrderNote +
                            StringTable.StringTable.GetString2(2094));
                }
            }
        }
    }
}
