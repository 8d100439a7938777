using System;
using System.Data;
using System.Drawing;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.ViewData.ObdavoReportView;
using Dalratra.Forms.Inherits;
using Strings = StringTable.StringTable;

namespace Dalratra.Forms.Reports
{
    public partial class ItemActivityReportXtra : FinalReport
    {
        /// <summary>
        /// QtyRatio divides quantities and multiplies unit prices so figures appear in another
        /// unit. For example, with a ratio of 12, a raw quantity of 24 shows as 2 and a price of
        /// 1.5 shows as 18. ifInternational is copied as-is into one cell.
        /// </summary>
        private TenTec.Windows.iGridLib.iGRow CreateNewReportRow(ReportGrid Grid, DataRow dr, ref double SumQty, ref double SumAmount, double QtyRatio, string ifInternational)
        {
            // CellText is a value type here, so default gives an empty pair that is filled and
            // then assigned to the row text cell.
            CellText Vl = default(CellText);
            iGRow row = Grid.Rows.Add();
            Vl.SecondText = Functions.CString(dr[Strings.GetString2(427764)]);
            Vl.FirstText = Functions.CString(dr[Strings.GetString2(380092)]);
            row.RowTextCell.Value = Vl;
            row.CellStyle.ContentAlignment = iGContentAlignment.MiddleLeft;
            row.Key = Functions.CString(dr[Strings.GetString2(21854)]);
            // The Tag holds true when either of the two flag columns is true. The first of these
            // flags also chooses the averaging branches below.
            row.Tag = Convert.ToBoolean(dr[Strings.GetString2(80386)]) || Convert.ToBoolean(dr[Strings.GetString2(80344)]);
            // This cell is copied only when the report shows that column.
            if (IsNegativeColumn)
                row.Cells[Strings.GetString2(381302)].Value = dr[Strings.GetString2(381302)];
            row.Cells[Strings.GetString2(766080)].Value = Convert.ToDouble(dr[Strings.GetString2(766080)]) / QtyRatio;
            // Only the first positive quantity column is used: a row with both quantities positive
            // is treated as incoming, and the second is ignored.
            if (Convert.ToDouble(dr[Strings.GetString2(381158)]) > 0)
            {
                row.CellStyle.ForeColor = Color.Green;
                IncomeMark += Functions.CNumber(dr[Strings.GetString2(767768)]);
                // RowQty stays in a field because the averaging code below reads it and may trim
                // it.
                RowQty = Convert.ToDouble(dr[Strings.GetString2(381158)]) / QtyRatio;
                row.Cells[Strings.GetString2(381158)].Value = RowQty;
                InTab = true;
                SumIn += RowQty;
            }
            else if (Convert.ToDouble(dr[Strings.GetString2(381172)]) > 0)
            {
                TearMark += Functions.CNumber(dr[Strings.GetString2(767806)]);
                RowQty = Convert.ToDouble(dr[Strings.GetString2(381172)]) / QtyRatio;
                row.Cells[Strings.GetString2(381172)].Value = RowQty;
                InTab = false;
                SumOut += RowQty;
            }
            else
            {
                Grid.Rows.RemoveAt(row.Index);
                return null;
            }
            // The raw value is added without dividing by QtyRatio. Division happens only when the
            // balance is shown: with a ratio of 12 and raw values 24 then 12, SumQty is 36 and the
            // balance shows 3.
            SumQty = SumQty + Convert.ToDouble(dr[Strings.GetString2(766080)]);
            AddOrAccumulate(Functions.CString(dr[Strings.GetString2(380092)]), Functions.CString(dr[Strings.GetString2(66242)]), Convert.ToDouble(dr[Strings.GetString2(22378)]));
            // The running amount grows by the first amount column minus the second for this row.
            SumAmount = SumAmount + (Functions.CNumber(dr[Strings.GetString2(767768)]) - Functions.CNumber(dr[Strings.GetString2(767806)]));
            // A non-negative value here lets the price and cost cells below be filled; a negative
            // value leaves them empty.
            bool QtyCase = Convert.ToInt32(dr[Strings.GetString2(536136)]) >= 0;
            if (QtyCase)
                row.Cells[Strings.GetString2(27558)].Value = Functions.CNumber(dr[Strings.GetString2(767846)]) * QtyRatio;
            string Str;
            // In the second language the alternate text is shown, falling back to the primary text
            // when it is empty.
            if (!ProgramLanguage.IsSecondLang)
                row.Cells[Strings.GetString2(341966)].Value = dr[Strings.GetString2(66242)].ToString();
            else
            {
                Str = dr[Strings.GetString2(767872)].ToString();
                if (Str.Length > 0)
                    row.Cells[Strings.GetString2(341966)].Value = Str;
                else
                    row.Cells[Strings.GetString2(341966)].Value = dr[Strings.GetString2(66242)].ToString();
            }
            row.Cells[Strings.GetString2(27520)].Value = dr[Strings.GetString2(299360)];
            row.Cells[Strings.GetString2(381828)].Value = dr[Strings.GetString2(767768)];
            row.Cells[Strings.GetString2(381860)].Value = dr[Strings.GetString2(767806)];
            // This cell shows the running amount after this row, not the row's own amount.
            row.Cells[Strings.GetString2(381894)].Value = SumAmount;
            row.Cells[Strings.GetString2(30860)].Value = dr[Strings.GetString2(12672)];
            row.Cells[Strings.GetString2(31012)].Value = dr[Strings.GetString2(299618)];
            iGCell balanceCell = row.Cells[Strings.GetString2(33276)];
            bool averaged;
            double balance = SumQty / QtyRatio;
            balanceCell.Value = balance.ToString(DatabaseProperties.QuantityFormat);
            row.Cells[Strings.GetString2(223794)].Value = dr[Strings.GetString2(223794)];
            row.Cells[Strings.GetString2(416358)].Value = dr[Strings.GetString2(416358)];
            if (QtyCase)
                row.Cells[Strings.GetString2(284572)].Value = dr[Strings.GetString2(299114)];
            RowAmount = Functions.CNumber(dr[Strings.GetString2(434114)]);
            if (QtyCase)
                row.Cells[Strings.GetString2(679696)].Value = RowAmount;
            if (QtyCase)
                row.Cells[Strings.GetString2(299524)].Value = dr[Strings.GetString2(767908)];
            if (QtyCase)
                row.Cells[Strings.GetString2(299562)].Value = dr[Strings.GetString2(767950)];
            if (QtyCase)
                row.Cells[Strings.GetString2(766302)].Value = Functions.Ratio(RowAmount, RowQty);
            if (QtyCase)
            {
                row.Cells[Strings.GetString2(427478)].Value = dr[Strings.GetString2(767986)];
                row.Cells[Strings.GetString2(766482)].Value = dr[Strings.GetString2(768018)];
                // The unit ratio uses the value just written to the cell, divided by this row's
                // converted quantity.
                row.Cells[Strings.GetString2(766550)].Value = Functions.Ratio(row.Cells[Strings.GetString2(766482)].Value, RowQty);
            }
            if (!Functions.NoText(dr[Strings.GetString2(30260)]))
                row.Cells[Strings.GetString2(30260)].Value = dr[Strings.GetString2(30260)];
            if (!Functions.NoText(dr[Strings.GetString2(30284)]))
                row.Cells[Strings.GetString2(30284)].Value = dr[Strings.GetString2(30284)];
            // IndexOf returns -1 when the table lacks this column, so the copy is skipped instead
            // of failing on the lookup.
            if (!(dr.Table.Columns.IndexOf(Strings.GetString2(79206)) < 0))
                row.Cells[Strings.GetString2(79206)].Value = dr[Strings.GetString2(79206)];
            // The date is formatted only when present; an empty value leaves the date cell unset.
            if (!Functions.NoText(dr[Strings.GetString2(31634)]))
            {
                iGCell dateCell = row.Cells[Strings.GetString2(31634)];
                DateTime DD = Convert.ToDateTime(dr[Strings.GetString2(31634)]);
                dateCell.Value = DD.ToString(DatabaseProperties.DateFormat);
            }
            row.Cells[Strings.GetString2(61930)].Value = dr[Strings.GetString2(61930)];
            row.Cells[Strings.GetString2(25644)].Value = dr[Strings.GetString2(25644)];
            row.Cells[Strings.GetString2(49440)].Value = dr[Strings.GetString2(49440)];
            row.Cells[Strings.GetString2(49400)].Value = dr[Strings.GetString2(427792)];
            row.Cells[Strings.GetString2(190836)].Value = dr[Strings.GetString2(190836)];
            row.Cells[Strings.GetString2(26258)].Value = ifInternational;
            row.Cells[Strings.GetString2(25270)].Value = dr[Strings.GetString2(25270)];
            row.Cells[Strings.GetString2(420694)].Value = dr[Strings.GetString2(420694)];
            row.Cells[Strings.GetString2(12624)].Value = dr[Strings.GetString2(12624)];
            row.Cells[Strings.GetString2(31742)].Value = dr[Strings.GetString2(31742)];
            row.Cells[Strings.GetString2(145942)].Value = dr[Strings.GetString2(145942)];
            row.Cells[Strings.GetString2(32190)].Value = dr[Strings.GetString2(32190)];
            row.Cells[Strings.GetString2(32044)].Value = dr[Strings.GetString2(32044)];
            row.Cells[Strings.GetString2(163362)].Value = dr[Strings.GetString2(163362)];
            row.Cells[Strings.GetString2(163216)].Value = dr[Strings.GetString2(163216)];
            row.Cells[Strings.GetString2(61976)].Value = dr[Strings.GetString2(61976)];
            row.Cells[Strings.GetString2(62002)].Value = dr[Strings.GetString2(62002)];
            row.Cells[Strings.GetString2(62028)].Value = dr[Strings.GetString2(62028)];
            row.Cells[Strings.GetString2(62054)].Value = dr[Strings.GetString2(62054)];
            row.Cells[Strings.GetString2(62080)].Value = dr[Strings.GetString2(62080)];
            row.Cells[Strings.GetString2(12572)].Value = dr[Strings.GetString2(768072)];
            row.Cells[Strings.GetString2(12598)].Value = dr[Strings.GetString2(768110)];
            row.Cells[Strings.GetString2(766158)].Value = dr[Strings.GetString2(766158)];
            row.Cells[Strings.GetString2(766228)].Value = dr[Strings.GetString2(766228)];
            row.Cells[Strings.GetString2(766130)].Value = dr[Strings.GetString2(766130)];
            row.Cells[Strings.GetString2(26228)].Value = Functions.CNumber(dr[Strings.GetString2(26228)]) / QtyRatio;
            row.Cells[Strings.GetString2(30314)].Value = dr[Strings.GetString2(30314)];
            row.Cells[Strings.GetString2(11838)].Value = dr[Strings.GetString2(11838)];
            row.Cells[Strings.GetString2(30330)].Value = dr[Strings.GetString2(30330)];
            row.Cells[Strings.GetString2(30344)].Value = dr[Strings.GetString2(30344)];
            row.Cells[Strings.GetString2(284868)].Value = dr[Strings.GetString2(768148)];
            row.Cells[Strings.GetString2(11760)].Value = dr[Strings.GetString2(285020)];
            row.Cells[Strings.GetString2(30010)].Value = dr[Strings.GetString2(285052)];
            row.Cells[Strings.GetString2(30060)].Value = dr[Strings.GetString2(285084)];
            row.Cells[Strings.GetString2(30110)].Value = dr[Strings.GetString2(285116)];
            row.Cells[Strings.GetString2(30160)].Value = dr[Strings.GetString2(285148)];
            if (!Functions.NoText(dr[Strings.GetString2(36596)]))
            {
                row.Cells[Strings.GetString2(302870)].Value = dr[Strings.GetString2(302870)];
                row.Cells[Strings.GetString2(182958)].Value = dr[Strings.GetString2(182958)];
                row.Cells[Strings.GetString2(36596)].Value = dr[Strings.GetString2(768190)];
            }
            if (!Functions.NoText(dr[Strings.GetString2(36484)]))
            {
                row.Cells[Strings.GetString2(302924)].Value = dr[Strings.GetString2(302924)];
                row.Cells[Strings.GetString2(302974)].Value = dr[Strings.GetString2(302974)];
                row.Cells[Strings.GetString2(36484)].Value = dr[Strings.GetString2(768216)];
            }
            if (!Functions.NoText(dr[Strings.GetString2(30210)]))
            {
                // The combined cell joins two columns with a separator string, and each part is
                // also kept in its own cell.
                row.Cells[Strings.GetString2(30210)].Value = Functions.CString(dr[Strings.GetString2(302734)]) + Strings.GetString2(11890) + Functions.CString(dr[Strings.GetString2(302802)]);
                row.Cells[Strings.GetString2(302734)].Value = dr[Strings.GetString2(302734)];
                row.Cells[Strings.GetString2(302802)].Value = dr[Strings.GetString2(302802)];
            }
            // The averaging below uses the amount already written to this cell; if QtyCase was
            // false, that cell was never set above.
            RowAmount = Functions.CNumber(row.Cells[Strings.GetString2(766482)].Value);
            averaged = false;
            // RunningStock.Value1 holds the running quantity and Value2 the running amount for the
            // weighted average. An incoming row with the flag set adds both, so (10, 50) plus (5,
            // 40) gives (15, 90), an average of 6.
            if (CalcWeightedAverage)
            {
                if (InTab)
                {
                    if (Functions.CBoolean(dr[Strings.GetString2(80386)]))
                    {
                        averaged = true;
                        RunningStock.Value1 += RowQty;
                        RunningStock.Value2 += RowAmount;
                        row.Cells[Strings.GetString2(235282)].Value = RunningStock.Value2;
                        row.Cells[Strings.GetString2(191494)].Value = Functions.Ratio(RunningStock.Value2, RunningStock.Value1);
                    }
                    else if (row.Index > 0)
                    {
                        RunningStock.Value1 += RowQty;
                        // The previous row is read through ReportGrid.Details at index row.Index -
                        // 1, not through the Grid parameter.
                        RowAmount = Functions.CNumber(ReportGrid.Details.Rows[row.Index - 1].Cells[Strings.GetString2(191494)].Value);
                        RunningStock.Value2 = RowAmount * RunningStock.Value1;
                        row.Cells[Strings.GetString2(191494)].Value = RowAmount;
                        row.Cells[Strings.GetString2(235282)].Value = RowAmount * Functions.CNumber(row.Cells[Strings.GetString2(33276)].Value);
                        // AveragePrice still holds the value set by an earlier outgoing row.
                        row.Cells[Strings.GetString2(766728)].Value = AveragePrice * RowQty - RowAmount * RowQty;
                    }
                    else
                    {
                        // An unflagged first row adds only quantity, since there is no earlier
                        // price to use.
                        RunningStock.Value1 += RowQty;
                    }
                }
                else
                {
                    if (Functions.CBoolean(dr[Strings.GetString2(80386)]))
                    {
                        // A flagged outgoing row takes its own amount and quantity out of the
                        // running totals. A negative running amount is then made positive.
                        RunningStock.Value2 -= Functions.CNumber(row.Cells[Strings.GetString2(766482)].Value);
                        RunningStock.Value1 -= RowQty;
                        if (RunningStock.Value2 < 0)
                            RunningStock.Value2 *= -1;
                        if (averaged)
                            RowAmount = Functions.Ratio(RunningStock.Value2, RunningStock.Value1);
                        else
                        {
                            // Here the unit price is the remaining amount over this row's
                            // quantity, and the running amount is reset to that price times the
                            // shown balance.
                            RowAmount = Functions.Ratio(RunningStock.Value2, RowQty);
                            RunningStock.Value2 = RowAmount * Functions.CNumber(row.Cells[Strings.GetString2(33276)].Value);
                        }
                        row.Cells[Strings.GetString2(191494)].Value = RowAmount;
                        row.Cells[Strings.GetString2(235282)].Value = RunningStock.Value2;
                        row.Cells[Strings.GetString2(766728)].Value = AveragePrice * RowQty - RowAmount * RowQty;
                        averaged = true;
                    }
                    else
                    {
                        // An unflagged outgoing row is costed at the current average. With running
                        // totals (10, 50) and a quantity of 4, the average is 5, the cost is 20
                        // and the totals become (6, 30).
                        AveragePrice = Functions.Ratio(RunningStock.Value2, RunningStock.Value1);
                        row.Cells[Strings.GetString2(191494)].Value = AveragePrice;
                        // The quantity is capped at the stock on hand, so running quantity cannot
                        // drop below zero here. A request of 15 against 10 is costed as 10.
                        // Because RowQty is a field, the trimmed value stays until the next call
                        // sets it.
                        if (RowQty > RunningStock.Value1)
                            RowQty = RunningStock.Value1;
                        row.Cells[Strings.GetString2(235282)].Value = AveragePrice * RowQty;
                        // This difference is the row amount minus the cost of the quantity taken
                        // out.
                        row.Cells[Strings.GetString2(766728)].Value = RowAmount - AveragePrice * RowQty;
                        RunningStock.Value1 -= RowQty;
                        RunningStock.Value2 -= AveragePrice * RowQty;
                    }
                }
                // This value is the row's average price times the displayed balance. Both are read
                // back from cells, so they go through Functions.CNumber.
                row.Cells[Strings.GetString2(766824)].Value = Functions.CNumber(row.Cells[Strings.GetString2(191494)].Value) * Functions.CNumber(row.Cells[Strings.GetString2(33276)].Value);
            }
            // The separate price averager records the unit price of flagged incoming rows. An
            // outgoing row takes its price from averageCost.GetQty for the quantity leaving, then
            // fills the cost and difference cells from that price.
            if (UsePriceAverager)
            {
                if (InTab)
                {
                    if (Functions.CBoolean(dr[Strings.GetString2(80386)]))
                    {
                        // The unit price here is RowAmount divided by RowQty, which was positive
                        // when the row was classified.
                        averageCost.AddPrice(RowQty, RowAmount / RowQty);
                        row.Cells[Strings.GetString2(385918)].Value = averageCost.GetAvrg();
                    }
                }
                else
                {
                    AveragePrice = averageCost.GetQty(RowQty);
                    row.Cells[Strings.GetString2(385918)].Value = AveragePrice;
                    row.Cells[Strings.GetString2(766894)].Value = AveragePrice * RowQty;
                    row.Cells[Strings.GetString2(766940)].Value = RowAmount - AveragePrice * RowQty;
                }
                // This cell is the averager's price times the balance; for an incoming row without
                // the flag, the price cell is not set above.
                row.Cells[Strings.GetString2(767006)].Value = Functions.CNumber(row.Cells[Strings.GetString2(385918)].Value) * Functions.CNumber(row.Cells[Strings.GetString2(33276)].Value);
            }
            // Any extra fields are filled last, after all the standard cells have been set.
            if (hasExtraFields)
                FillRowFromDataRow(row, dr);
            return row;
        }
    }
}
