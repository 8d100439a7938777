/*
 * Builds trial balance rows by loading one balance table and then aggregating its rows per account
 * into the report grid. LoadBalanceRows sets the shared fields (hasExtraFields,
 * extraFieldsStatement, balanceTable, LoadDetailTable) first, because AccumulateAccountTotals
 * filters balanceTable and returns empty totals when it is null. Accounts come from a code search,
 * an agents group search or the single FirstSearch value, in that order of precedence. Each chosen
 * account is passed at level 0, and every matching balance row adds one Details grid row through
 * CalculateAggregation.
 */
using System;
using System.Data;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class TrialBalanceXtr : FinalReport
    {
        private void LoadBalanceRows()
        {
            #region Data Information
            this.hasExtraFields = ExtraFields.Length > 0;
            this.extraFieldsStatement = GetExtraFielsStatement(BuildPeriodOptions());
            this.balanceTable = Functions.GetTable(BuildReportQuery(), DataAccessingType.EBase);
            // Detail loading is turned on when either of the two named Details columns is visible.
            this.LoadDetailTable = ReportGrid.Details.Cols[StringTable.StringTable.GetString2(189714)].Visible || ReportGrid.Details.Cols[StringTable.StringTable.GetString2(189748)].Visible;
            TBReader tbr;
            if (fromCodeSearch.Value.ToInt() > 0)
            {
                // The etgad column is 0 when debitsum exceeds creditsum and 1 otherwise, and each
                // account row passes it on as the MainCoding flag. The totals returned by
                // AccumulateAccountTotals are not used here.
                tbr = Functions.GetTBReader("SELECT ID,Name," + this.extraFieldsStatement +
                                        "(CASE WHEN (debitsum-creditsum)>0 THEN 0 ELSE 1 END) as etgad " +
                                        "FROM Accounts " +
                        (this["MainOnly"] ? StringTable.StringTable.GetString2(700880) + SqlText(CurrencySearch2.Value) + StringTable.StringTable.GetString2(2094) : StringTable.StringTable.GetString2(1378) + SqlText(CurrencySearch2.Value) + StringTable.StringTable.GetString2(1378)) +
                                        StringTable.StringTable.GetString2(1273444) + SqlText(fromCodeSearch.Value) +
                                        StringTable.StringTable.GetString2(1274090), DataAccessingType.EBase);
                while (tbr.Read())
                    AccumulateAccountTotals(0,
                        tbr.GetString("ID"), tbr.CurrentRow, tbr.GetBoolean("etgad"));
            }
            else if (!AgentsGroupSearch.IsEmpty)
            {
                tbr = Functions.GetTBReader("SELECT ID,Name," + this.extraFieldsStatement +
                                        "(CASE WHEN (debitsum-creditsum)>0 THEN 0 ELSE 1 END) as etgad " +
                                        "FROM Accounts " +
                        (this["MainOnly"] ? StringTable.StringTable.GetString2(700880) + SqlText(CurrencySearch2.Value) + StringTable.StringTable.GetString2(2094) : StringTable.StringTable.GetString2(1378) + SqlText(CurrencySearch2.Value) + StringTable.StringTable.GetString2(1378)) +
                                        StringTable.StringTable.GetString2(1274230) + SqlText(AgentsGroupSearch.Value) +
                                        StringTable.StringTable.GetString2(1274452), DataAccessingType.EBase);
                while (tbr.Read())
                    AccumulateAccountTotals(0,
                        tbr.GetString("ID"), tbr.CurrentRow, tbr.GetBoolean("etgad"));
            }
            else
            {
                // The main-account lookup runs only when the value parses above 1; a value of "1"
                // or text that parses to 0 passes false.
                AccumulateAccountTotals(0, FirstSearch.Value, null, FirstSearch.Value.ToInt() > 1 ? DatabaseValues.IsMainAccount(FirstSearch.Value) : false);
            }
            #endregion
        }

        private static string SqlText(string value)
        {
            // Single quotes are doubled for SQL literals, so "O'Neil" becomes "O''Neil"; a null
            // value is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private Double10Values AccumulateAccountTotals(int Level, string AccountId, DataRow row, bool MainCoding)
        {
            Double ADRamount = 0;
            Double ADRRamount = 0;
            Double DLamount = 0;
            Double DSamount = 0;
            Double CLamount = 0;
            Double CSamount = 0;
            Double AUramount = 0;
            Double Sirsisya = 0;
            Double count = 0;

            // Without a balance table, no grid rows are added and the default Double10Values is
            // returned.
            if (balanceTable == null)
                return new Double10Values();

            var view = new DataView(balanceTable);
            if (PrintRows)
            {
                // An AccountId that parses to 0 or below gets the filter "1=0", which matches no
                // rows, so every sum stays 0.
                if (AccountId.ToInt() > 0)
                {
                    if (MainCoding)
                        view.RowFilter = (StringTable.StringTable.GetString2(1275060) + AccountId + StringTable.StringTable.GetString2(1378));
                    else
                        view.RowFilter = (StringTable.StringTable.GetString2(186942) + AccountId + StringTable.StringTable.GetString2(1378));
                }
                else
                {
                    view.RowFilter = ("1=0");
                }
            }
            else
            {
                // An empty AccountId leaves the filter unset, so every row of balanceTable is
                // aggregated.
                if (!Functions.NoText(AccountId))
                    view.RowFilter = (StringTable.StringTable.GetString2(186942) + AccountId + StringTable.StringTable.GetString2(1275152) + DatabaseValues.AccountConditionMainOnly(FirstSearch.Value, StringTable.StringTable.GetString2(180074)) + StringTable.StringTable.GetString2(8254));
            }

            DataTable dt = view.ToTable();
            foreach (DataRow x in dt.Rows)
            {
                // Each filtered balance row adds one new Details row, which CalculateAggregation
                // fills, and its first nine values are added to the running sums.
                var Asd = CalculateAggregation(Level, ReportGrid.Details.Rows.Add(), x);
                ADRamount += Asd.Value1;
                ADRRamount += Asd.Value2;
                DLamount += Asd.Value3;
                DSamount += Asd.Value4;
                AUramount += Asd.Value5;
                CLamount += Asd.Value6;
                CSamount += Asd.Value7;
                Sirsisya += Asd.Value8;
                count += Asd.Value9;
            }

            // The leading 0 moves each sum one slot later, so the sum of Value1 becomes the second
            // argument and count becomes the tenth.
            return new Double10Values (0, ADRamount, ADRRamount, DLamount, DSamount, AUramount, CLamount, CSamount, Sirsisya, count);
        }
    }
}
