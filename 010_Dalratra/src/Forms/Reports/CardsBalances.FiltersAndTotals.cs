/*
 * Builds the filter and query text for the cards balances report, then fills the report grid with
 * one row per card and its summed balances. BuildFilterCondition and BuildGroupFilter join
 * condition pieces from the string table with values from the filter and search controls.
 * BuildReportQuery picks date, value and group fields from PeriodCombo and records the grid's
 * column order in columnNames. CalculateRowTotals walks the card tree recursively, using
 * FilterTable to find child cards in CardTable and MainReader to fetch each card's rows, and sums
 * the four balance values through AddTotals.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Strings = StringTable.StringTable;

namespace Dalratra.Forms.Reports
{
    public partial class CardsBalances : Inherits.FinalReport
    {

        #region RunReport

        /// <summary>
        /// Starts from an empty string and appends only active pieces, so with no agents group and
        /// ZeroQuantityInLevel set the result stays "".
        /// </summary>
        private string BuildFilterCondition()
        {
            string Cond = "";
            if (!agentsGroupFilter.IsEmpty)
                Cond = Cond + Strings.GetString2(19388) + DatabaseValues.AgentsGroupCondition(agentsGroupFilter.Value, "CARDS") + Strings.GetString2(8254);
            if (!this["ZeroQuantityInLevel"])
            {
                // The zero-balance clause is added only when ZeroQuantityInLevel is off and
                // DetailMode is off; it sums six columns, so a row with BALANCE_VAL 5, DVALUE4 -5
                // and the rest 0 sums to 0 and is excluded.
                if (!DetailMode)
                    Cond = Cond + " And (BALANCE_VAL+DVALUE4+BALANCE_VAL2+DVALUE2+BALANCE_VAL3+DVALUE3)>0";
            };
            return Cond;
        }

        /// <summary>
        /// LevelIndex 2 adds no date piece, 1 adds a single bound built from FromDate2's value plus
        /// one, and any other value uses the date range condition.
        /// </summary>
        string BuildGroupFilter(int LevelIndex)
        {
            string cns = "";
            string cns2;
            switch (LevelIndex)
            {
                case 2:
                    cns = "";
                    break;
                case 1:
                    double NextDate = FromDate2.DateValue + 1d;
                    cns = Strings.GetString2(1370694) + NextDate.ToString();
                    break;
                default:
                    cns = BuildDateRangeCondition(Strings.GetString2(1370722));
                    break;
            }
            cns2 = "";
            // A piece of three characters or fewer counts as empty and is skipped, so level 2's ""
            // adds nothing; cns is then reused for each next piece.
            if (cns.Length > 3) cns2 = cns2 + Strings.GetString2(801056) + cns + Strings.GetString2(8254);
            cns = BuildCondition(Strings.GetString2(990624));
            if (cns.Length > 3) cns2 = cns2 + Strings.GetString2(801056) + cns + Strings.GetString2(8254);
            cns = GetCarCondition(Strings.GetString2(1370748));
            if (cns.Length > 3) cns2 = cns2 + Strings.GetString2(801056) + cns + Strings.GetString2(8254);
            // Each search is used only when its text is longer than five characters, so empty or
            // short text adds nothing; the selection is checked against two fields, joined by a
            // middle string.
            if (BalanceSearch.Value.Length > 5)
            {
                cns = Strings.GetString2(1402)
                    + DatabaseValues.CostCenterCondition(BalanceSearch.Value, Strings.GetString2(297830))
                    + Strings.GetString2(1337212)
                    + DatabaseValues.CostCenterCondition(BalanceSearch.Value, Strings.GetString2(1370912))
                    + Strings.GetString2(8254);
                cns2 = cns2 + Strings.GetString2(19388) + cns + Strings.GetString2(8254);
            };
            if (AccountSearch.Value.Length > 5)
            {
                // Single quotes are doubled so the account text stays inside its quoted literal,
                // e.g. a'b becomes a''b.
                cns2 = cns2 + Strings.GetString2(1370940) + AccountSearch.Value.Replace("'", "''") + Strings.GetString2(2094);
            };
            if (AgentSearch.Value.Length > 5)
            {
                cns = Strings.GetString2(1402)
                    + DatabaseValues.ProjectsCondition(AgentSearch.Value, Strings.GetString2(297858))
                    + Strings.GetString2(1337212)
                    + DatabaseValues.ProjectsCondition(AgentSearch.Value, Strings.GetString2(635676))
                    + Strings.GetString2(8254);
                cns2 = cns2 + Strings.GetString2(19388) + cns + Strings.GetString2(8254);
            };
            if (CardSearch.Value.Length > 5)
            {
                cns = Strings.GetString2(1402)
                    + DatabaseValues.BranchsCondition(CardSearch.Value, Strings.GetString2(297880))
                    + Strings.GetString2(1337212)
                    + DatabaseValues.BranchsCondition(CardSearch.Value, Strings.GetString2(635698))
                    + Strings.GetString2(8254);
                cns2 = cns2 + Strings.GetString2(19388) + cns + Strings.GetString2(8254);
            };
            return cns2;
        }

        /// <summary>
        /// With no search text the view keeps the NLEVEL=1 rows; otherwise it filters on the
        /// escaped text, and ToTable copies the matching rows into a new table for the caller to
        /// loop over.
        /// </summary>
        private DataTable FilterTable(string SearchText)
        {
            DataView dv = new DataView(CardTable);
            if (Functions.NoText(SearchText)) dv.RowFilter = "NLEVEL=1";
            else dv.RowFilter = Strings.GetString2(166876) + SearchText.Replace("'", "''") + Strings.GetString2(1378);
            return dv.ToTable();
        }

        private string BuildReportQuery()
        {
            // Cleared first so repeated runs do not pile up columns; the order below is NAME, the
            // two date columns, then every TvExFields entry.
            columnNames.Clear();
            string FromField = "";
            string ToField = "";
            string ValueField = "";
            string GroupField = "";
            string FirstColumn = Strings.GetString2(49420);
            string SecondColumn = Strings.GetString2(7012);
            // Index 0 also renames both date columns and picks its value field from a flag;
            // indexes 1 to 3 keep the default column names, and any other index leaves GroupField
            // empty.
            switch (PeriodCombo.SelectedIndex)
            {
                case 0:
                    FirstColumn = Strings.GetString2(19160);
                    SecondColumn = Strings.GetString2(145942);
                    FromField = Strings.GetString2(19160);
                    ToField = Strings.GetString2(145942);
                    if (this[Strings.GetString2(1365156)]) ValueField = Strings.GetString2(145844);
                    else ValueField = Strings.GetString2(148978);
                    GroupField = Strings.GetString2(145828);
                    break;
                case 1:
                    FromField = Strings.GetString2(49420);
                    ToField = Strings.GetString2(30210);
                    ValueField = Strings.GetString2(182198);
                    GroupField = Strings.GetString2(182182);
                    break;
                case 2:
                    FromField = Strings.GetString2(49420);
                    ToField = Strings.GetString2(182958);
                    ValueField = Strings.GetString2(182932);
                    GroupField = Strings.GetString2(182916);
                    break;
                case 3:
                    FromField = Strings.GetString2(49420);
                    ToField = Strings.GetString2(183100);
                    ValueField = Strings.GetString2(183076);
                    GroupField = Strings.GetString2(183060);
                    break;
            }
            columnNames.Add("NAME");
            columnNames.Add(FirstColumn);
            columnNames.Add(SecondColumn);
            foreach (string ssx in TvExFields)
            {
                columnNames.Add(ssx);
            }
            // With an empty GroupField, e.g. SelectedIndex -1, the method returns "" even though
            // columnNames has already been filled.
            if (Functions.NoText(GroupField)) return "";
            return string.Concat(new string[]
            {
                Strings.GetString2(1370998), FromField,
                Strings.GetString2(8656), FirstColumn,
                Strings.GetString2(1044684), ToField,
                Strings.GetString2(8656), SecondColumn,
                Strings.GetString2(1044684), ValueField,
                Strings.GetString2(1371044), GroupField,
                Strings.GetString2(1371114), ValueField,
                Strings.GetString2(1371160), GroupField,
                Strings.GetString2(562600), ValueField,
                Strings.GetString2(1371220), ValueField,
                Strings.GetString2(1371266), FromField
            });
        }

        /// <summary>
        /// Adds one grid row for BaseRow, recurses into child cards when ISP_CODE_ACODE is
        /// positive, and returns the four values summed over the card and its children; PreLevel
        /// grows by one per level.
        /// </summary>
        private Double4Values CalculateRowTotals(DataRow BaseRow, int PreLevel)
        {
            Double4Values result = new Double4Values(0d);
            string Aggregation = Functions.CString(BaseRow["NAME"]);
            // A null name becomes "" before its quotes are doubled.
            DataTable ChildRows = MainReader.GetTable(Strings.GetString2(186942) + (Aggregation ?? "").Replace("'", "''") + Strings.GetString2(1378));
            iGRow Tn = ReportGrid.Details.Rows.Add();
            if (Functions.CInt(BaseRow["ISP_CODE_ACODE"]) > 0)
            {
                DataTable SubRows = FilterTable(Aggregation);
                Tn.TreeButton = iGTreeButtonState.Visible;
                Tn.Expanded = true;
                Tn.CellStyle = ReportStyles.GroupRowStyle;
                foreach (DataRow drr in SubRows.Rows)
                {
                    result = AddTotals(result, CalculateRowTotals(drr, PreLevel + 1));
                }
            }
            // A null table ends the method with the child totals only, leaving the row added above
            // in the grid.
            if (ChildRows == null) return result;
            // With no fetched rows, the row is filled from the child totals if the flag is set,
            // the values differ pairwise, or their sum is positive; otherwise it is removed.
            // Totals 0,0,0,0 with the flag off remove it; 3,3,0,0 keeps it since the sum is 6.
            if (ChildRows.Rows.Count > 0)
            {
                // Only the first fetched row receives Tn; each later row passes null in its place,
                // and every row's result is still added to the total.
                int rrc = 0;
                foreach (DataRow drr in ChildRows.Rows)
                {
                    if (rrc > 0) result = AddTotals(result, FillRowBalances(null, BaseRow, drr, PreLevel, null));
                    else result = AddTotals(result, FillRowBalances(Tn, BaseRow, drr,
                        PreLevel, null));
                    rrc++;
                }
            }
            else if (this[Strings.GetString2(1307660)] || result.Value1 != result.Value2 || result.Value3 != result.Value4 || (result.Value1 + result.Value2 + result.Value3 + result.Value4) > 0d)
                FillRowBalances(Tn, BaseRow, null, PreLevel, result);
            else
                Tn.Grid.Rows.RemoveAt(Tn.Index);
            return result;
        }

        /// <summary>
        /// Adds the four values pairwise into a new instance, e.g. (1,2,3,4) plus (10,0,0,1) gives
        /// (11,2,3,5).
        /// </summary>
        private Double4Values AddTotals(Double4Values V1, Double4Values V2)
        {
            return new Double4Values(V1.Value1 + V2.Value1, V1.Value2 + V2.Value2, V1.Value3 + V2.Value3, V1.Value4 + V2.Value4);
        }

        #endregion

        // The piece BuildGroupFilter adds after the storage condition; nothing shows which choice it reads, so it gives no condition.
        string GetCarCondition(string field)
        {
            return "";
        }
    }
}
