/*
 * Builds one item's section of an activity report grid. AddItem resets per-item totals kept in
 * class fields and picks a unit factor. It then assembles a query from string-table fragments, the
 * bill field prefix, the escaped item id, the title and the checkbox filters. It may write an
 * opening row, then turns each result row into a grid row that carries a running stock balance.
 * With a customer filter set, AccumulateRow updates group counters shared with the rest of the
 * class. ItemBalance returns one number from a separate query that depends on FromDate2.
 */
using System;
using System.Windows.Forms;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.ViewData;
using System.Drawing;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra;
using System.Data;

namespace Dalratra.Forms.Reports
{
    public partial class ItemActivityReportXtra : FinalReport
    {
        /// <summary>
        /// True only when average columns are shown and the selected currency is not the default
        /// one.
        /// </summary>
        bool IsFilteredOut()
        {
            return averageColumnsShown && !IsDefaultCurrency();
        }

        void AddItem(Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid Tv, string ItemID)
        {
            // The quantity expression is built first so it can be placed right after
            // extraFieldsStatement in the query.
            string QtyValue = reportFields.GetFieldStatament(0, BillFieldPrefix, CurrencySearch2.Value, GetAmount(), RateByDate);

            // These fields are filled while rows are created, so resetting them here keeps one
            // item's totals out of the next item's summary row.
            positiveRatio = 0;
            negativeRatio = 0;
            amountIn = 0;
            amountOut = 0;
            averageCost = new CostAvgClass();
            RunningStock = new TowDoubleValues(0, 0);
            // Index 0 means all, so the item's default unit from the database is used. Otherwise
            // the combo index itself is passed to UnitFact.
            if (PeriodCombo.SelectedIndex == 0)//'All
            {
                pageIndex = DatabaseValues.ItemDefaultUint(ItemID);
            }
            else
                pageIndex = PeriodCombo.SelectedIndex;

            IntDoubleString ItemUint = DatabaseValues.UnitFact(ItemID, pageIndex);
            // FactValue scales quantities, and ItemUint.Text is handed to every created row.
            double FactValue = ItemUint.Value;

            // Any nonzero numericFactor switches three fragments of the query; the factor is also
            // formatted into the query text.
            bool TowOpt = numericFactor.Value != 0;

            //                        *  *  * CALC STOCK BALANCE *  *  *
            string q = StringTable.StringTable.GetString2(768240)
                + (TowOpt ? StringTable.StringTable.GetString2(768972) : StringTable.StringTable.GetString2(768936))
                + StringTable.StringTable.GetString2(769046)
                + (TowOpt ? StringTable.StringTable.GetString2(769132) : StringTable.StringTable.GetString2(769094))
                + StringTable.StringTable.GetString2(769208)
                + (TowOpt ? StringTable.StringTable.GetString2(769392) : BillFieldPrefix + StringTable.StringTable.GetString2(769354))
                + StringTable.StringTable.GetString2(769418) + BillFieldPrefix
                + StringTable.StringTable.GetString2(769554) + BillFieldPrefix
                + StringTable.StringTable.GetString2(769600) + BillFieldPrefix
                + StringTable.StringTable.GetString2(769790) + BillFieldPrefix
                + StringTable.StringTable.GetString2(769858) + BillFieldPrefix
                + StringTable.StringTable.GetString2(386704) + BillFieldPrefix
                + StringTable.StringTable.GetString2(769886) + BillFieldPrefix
                + StringTable.StringTable.GetString2(386910) + BillFieldPrefix
                + StringTable.StringTable.GetString2(770012) + BillFieldPrefix
                + StringTable.StringTable.GetString2(770134) + BillFieldPrefix
                + StringTable.StringTable.GetString2(770152) + BillFieldPrefix
                + StringTable.StringTable.GetString2(770206) + BillFieldPrefix
                + StringTable.StringTable.GetString2(770226) + BillFieldPrefix
                + StringTable.StringTable.GetString2(770288) + extraFieldsStatement + QtyValue
                + StringTable.StringTable.GetString2(157600) + BillFieldPrefix
                + StringTable.StringTable.GetString2(770692) + BillFieldPrefix
                + StringTable.StringTable.GetString2(770754) + BillFieldPrefix
                + StringTable.StringTable.GetString2(770878) + BillFieldPrefix
                + StringTable.StringTable.GetString2(771000) + BillFieldPrefix
                + StringTable.StringTable.GetString2(771118) + numericFactor.Value.ToString(StringTable.StringTable.GetString2(10162))
                + StringTable.StringTable.GetString2(771230) + BillFieldPrefix
                + StringTable.StringTable.GetString2(771254) + Statics.CurrentGroup
                + StringTable.StringTable.GetString2(771506) + BillFieldPrefix
                + StringTable.StringTable.GetString2(771586) + BillFieldPrefix
                + StringTable.StringTable.GetString2(432574) + EscapeSqlText(ItemID) + "' "
                + BuildTitle() + CheckBoxWarning()
                + StringTable.StringTable.GetString2(771636);
            // This runs after the whole statement is assembled, so the previous-years rewrite sees
            // the title and checkbox parts too.
            q = PrepareQryForPreviusYears(q, BillFieldPrefix);

            string SearchText = BuildSearchText();
            if (!Functions.NoText(SearchText))
                q = q.Replace("/*DIV*/", SearchText);

            // The closing fragment is appended after the marker replacement.
            q = q + StringTable.StringTable.GetString2(771650);

            System.Data.DataTable Tsb = Functions.GetTable(q, DataAccessingType.FromGlobalDB);

            double StockBalanceQty = 0;
            double StockBalanceValue = 0;

            // The opening row needs that checkbox and a start date above 1. WriteRatioRow fills
            // StockBalanceQty, which is then scaled; for example 3 with a factor of 12 becomes 36.
            if (CheckBoxes[StringTable.StringTable.GetString2(285180)].Checked && FromDate2.DateValue > 1)
            {
                WriteRatioRow(ItemID, Tv, ref StockBalanceQty, FactValue);

                StockBalanceQty *= FactValue;
            }

            // The return comes after the opening row, so an item with no movements can still show
            // that row but gets no summary.
            if (Tsb == null || Tsb.Rows.Count < 1) return;

            // Rows are accumulated into group counters only when a customer is chosen.
            bool TransGrouped = CustomerSearch.Value.Length > 0;
            //End Of  *  * CALC STOCK BALANCE *  *  *

            for (int k = 0; k < Tsb.Rows.Count; k++)
            {    //Movement lines
                // Both balances are passed by ref so each row continues from the previous one; a
                // null row is not accumulated.
                iGRow Gxq = CreateNewReportRow(Tv, Tsb.Rows[k], ref StockBalanceQty, ref StockBalanceValue, FactValue, ItemUint.Text);
                if (TransGrouped && Gxq != null) AccumulateRow(Gxq);
            }
            // The summary needs nonzero ratio totals from row creation and the ShowSummaryTotals
            // setting.
            if (positiveRatio + negativeRatio > 0 && this["ShowSummaryTotals"])
            {
                iGRow PurTot = Tv.Rows.Add();

                PurTot.Tag = StringTable.StringTable.GetString2(488390);
                PurTot.Sortable = false;
                foreach (iGCell Cell in PurTot.Cells)
                    Cell.BackColor = ProgramProperties.StyleFormColor;
                PurTot.Font = new Font(Tv.Font, (FontStyle.Bold | FontStyle.Italic));

                // Tsb has at least one row here because of the earlier return.
                PurTot.Cells["ReceiveQtyWPack"].Value = Tsb.Rows[0]["ReceiveQtyWPack"];

                PurTot.Cells["TransInQty"].Value = positiveRatio;
                PurTot.Cells["TransOutQty"].Value = negativeRatio;
                // For example, 10 in and 4 out gives 6.
                PurTot.Cells["Balance"].Value = positiveRatio - negativeRatio;

                // This cell holds the title text rather than a number.
                PurTot.Cells["BalanceQty"].Value = GetTitle();
                PurTot.Cells["BalanceQtyIn"].Value = amountIn;
                PurTot.Cells["BalanceQtyOut"].Value = amountOut;
                PurTot.Cells["StockBal"].Value = amountIn - amountOut;
            }
        }

        string GetTitle()
        {
            // Text shorter than three characters is replaced with the translated "Balance", and
            // the field keeps it for later calls.
            if (dateFilterText.Length < 3) dateFilterText = Translator.Term("Balance");
            return dateFilterText;
        }

        /// <summary>
        /// Only rows whose Tag converts to true count. Rows with positive TransInQty widen the
        /// range of ReceiveFirstBalIn: SecondTotal keeps the largest, FirstTotal the smallest since
        /// the group opened. Other rows add to PositiveCount and PositiveSum.
        /// </summary>
        void AccumulateRow(iGRow c)
        {
            if (Convert.ToBoolean(c.Tag))
            {
                if (Functions.CNumber(c.Cells["TransInQty"].Value) > 0)
                {
                    if (SecondTotal < Functions.CNumber(c.Cells["ReceiveFirstBalIn"].Value)) SecondTotal = Functions.CNumber(c.Cells["ReceiveFirstBalIn"].Value);
                    // The first incoming row sets FirstTotal and opens the group, and later rows
                    // can only lower it. For example, values 5, 3 and 8 leave FirstTotal at 3.
                    if (IsGroupOpen)
                    {
                        if (FirstTotal > Functions.CNumber(c.Cells["ReceiveFirstBalIn"].Value)) FirstTotal = Functions.CNumber(c.Cells["ReceiveFirstBalIn"].Value);
                    }
                    else
                    {
                        FirstTotal = Functions.CNumber(c.Cells["ReceiveFirstBalIn"].Value);
                        IsGroupOpen = true;
                    }

                    ThirdCount += Functions.CNumber(c.Cells["TransInQty"].Value);
                    ThirdTotal += Functions.CNumber(c.Cells["ReceiveQty"].Value);
                }
                else
                {
                    PositiveCount += Functions.CNumber(c.Cells["TransOutQty"].Value);
                    PositiveSum += Functions.CNumber(c.Cells["ReceiveQty"].Value);
                }
            }
        }

        public double ItemBalance(string PrcID)
        {
            // No start date means no query is run and the balance is 0.
            if (FromDate2.DateValue < 1) return 0;
            else
            {
                string EndExp = BuildWhereClause(false);
                // A non-empty where clause ends up between two "And" tokens, followed by the date
                // condition.
                if (EndExp.Length > 0) EndExp = EndExp + "And";

                EndExp = "And" + EndExp + StringTable.StringTable.GetString2(771784) + FromDate2.DateValue.ToString() + StringTable.StringTable.GetString2(8186);

                string qry = StringTable.StringTable.GetString2(771812) + BillFieldPrefix
                    + StringTable.StringTable.GetString2(771876) + BillFieldPrefix
                    + StringTable.StringTable.GetString2(771952) + BillFieldPrefix
                    + StringTable.StringTable.GetString2(772116) + EscapeSqlText(PrcID) + "' "
                    + EndExp + CheckBoxWarning();

                // The query result is read as a single number.
                return Functions.GetNumber(qry, DataAccessingType.FromGlobalDB);
            }
        }

        /// <summary>
        /// Doubles single quotes so the value fits inside a quoted SQL literal; for example a'b
        /// becomes a''b. Null stays null.
        /// </summary>
        static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
