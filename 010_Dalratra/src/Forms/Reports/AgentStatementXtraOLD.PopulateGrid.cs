/*
 * Builds the rows of an agent statement report grid. PopulateGrid records any active search
 * filters and may add an opening balance row. It then walks the statement table and hands each
 * record to one of three row fillers, while a progress bar tracks the loop. FillMovementRows adds
 * child rows for one reference, puts each signed amount into one of two columns, and returns their
 * net total.
 */
using Dalratra.Classes;

namespace Dalratra.Forms.Reports
{
    public partial class AgentStatementXtraOLD : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Filters and the balance row are applied before the statement table is read, so they
        /// still appear when that table turns out to be empty.
        /// </summary>
        private void PopulateGrid(Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid grid)
        {
            if (Functions.CNumber(this.FirstSearch.Value) > 0) this.ColumnFilter(0, this.FirstSearchLabel.Text + StringTable.StringTable.GetString2(236232) + this.FirstSearch.Text);
            if (Functions.CNumber(this.SecondSearch.Value) > 0) this.ColumnFilter(0, this.SecondSearchLabel.Text + StringTable.StringTable.GetString2(236232) + this.SecondSearch.Text);
            // The balance row needs all three conditions: a date filter in use, a positive date
            // value, and report date text that converts to a number above zero.
            if (this.HasDateFilter && this.DateSource.DateValue > 0D && Functions.CNumber(this.ReportDateText) > 0) this.FillBalanceRow(grid);
            System.Data.DataTable dt = this.GetStatementTable();
            // With no rows the method returns before the progress bar is shown, so the bar is
            // never left visible.
            if (Functions.CNumber(dt.Rows.Count) == 0) return;
            this.ReportProgress.Visible = true;
            this.ReportProgress.Value = 0;
            this.ReportProgress.Maximum = Functions.CNumber(dt.Rows.Count);
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                // Each record goes to exactly one filler. The first looked-up column wins when it
                // has text, the second is tried only if the first is empty, and records with both
                // empty fall to the default entry.
                if (!Functions.NoText(dr[StringTable.StringTable.GetString2(66076)])) this.FillEntryByFirstKey(dr, grid); else if (!Functions.NoText(dr[StringTable.StringTable.GetString2(651118)]))
                {
                    this.FillStatementGrid(dr, grid);
                } else this.FillDefaultEntry(dr, grid);
                // The bar advances once per record and ends at its maximum, the row count.
                this.ReportProgress.Value = this.ReportProgress.Value + 1;
                // The sleep adds 10 ms per record, so 500 records add about five seconds.
                System.Threading.Thread.Sleep(10);
            }
            this.ReportProgress.Visible = false;
        }
        /// <summary>
        /// Returns the net of all movement values for the reference; a query with no rows returns
        /// 0.
        /// </summary>
        private double FillMovementRows(System.String refNumber, Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid grid, MvInfo mv)
        {
            double value = 0.0D;
            double rowValue = 0.0D;
            // Single quotes in the reference are doubled before it is placed between the two
            // string-table fragments that make up the GetTable text.
            foreach (System.Data.DataRow dr in Functions.GetTable(StringTable.StringTable.GetString2(1558518) + Functions.CString(refNumber).Replace("'", "''") + StringTable.StringTable.GetString2(1378)).Rows)
            {
                TenTec.Windows.iGridLib.iGRow row = grid.Rows.Add();
                // Level 1 marks each movement one level below the top-level rows.
                row.Level = 1;
                // Records whose currency matches the selected option use one pair of amount
                // columns as they are; the others use a second pair and are divided by the chosen
                // exchange rate.
                if (dr[StringTable.StringTable.GetString2(11784)].ToString() == this.CurrencyOption.Value)
                {
                    // Amounts 150 and 50 with factor 1 give 100, shown in the first value column.
                    // Amounts 20 and 80 give -60, shown as 60 in the second column.
                    rowValue = (Functions.CNumber(dr[StringTable.StringTable.GetString2(29788)]) - Functions.CNumber(dr[StringTable.StringTable.GetString2(83554)])) * Functions.CNumber(dr[StringTable.StringTable.GetString2(24814)]);

                    // The tag is set only when the grid has columns, because otherwise cell 0
                    // would not exist.
                    if (Functions.CNumber(grid.Cols.Count) > 0) row.Cells[0].Tag = mv;

                    // A value of exactly zero takes the else branch and goes to the second column.
                    if (rowValue > 0)
                    {
                        if (grid.Cols.Contains(StringTable.StringTable.GetString2(12478))) row.Cells[StringTable.StringTable.GetString2(12478)].Value = rowValue.ToString(DatabaseProperties.ValuesFormat);
                    }
                    else
                    {
                        if (grid.Cols.Contains(StringTable.StringTable.GetString2(12514)))
                        {
                            TenTec.Windows.iGridLib.iGCell RValueCell = row.Cells[StringTable.StringTable.GetString2(12514)];
                            double tRValue = -rowValue;
                            RValueCell.Value = tRValue.ToString(DatabaseProperties.ValuesFormat);
                        }
                    }

                    if (grid.Cols.Contains(StringTable.StringTable.GetString2(284340))) row.Cells[StringTable.StringTable.GetString2(284340)].Value = Functions.CString(dr[StringTable.StringTable.GetString2(12624)]);
                }
                else
                {
                    // For example, 200 and 0 with factor 1 at an exchange rate of 4 give 50.
                    rowValue = (Functions.CNumber(dr[StringTable.StringTable.GetString2(168728)]) - Functions.CNumber(dr[StringTable.StringTable.GetString2(168760)])) * Functions.CNumber(dr[StringTable.StringTable.GetString2(24814)]) / this.ExchangeRateOption.Value;
                    if (Functions.CNumber(grid.Cols.Count) > 0) row.Cells[0].Tag = mv;

                    if (rowValue > 0)
                    {
                        if (grid.Cols.Contains(StringTable.StringTable.GetString2(12478))) row.Cells[StringTable.StringTable.GetString2(12478)].Value = rowValue.ToString(DatabaseProperties.ValuesFormat);
                    }
                    else
                    {
                        if (grid.Cols.Contains(StringTable.StringTable.GetString2(12514)))
                        {
                            TenTec.Windows.iGridLib.iGCell RValueCell = row.Cells[StringTable.StringTable.GetString2(12514)];
                            double tRValue = -rowValue;
                            RValueCell.Value = tRValue.ToString(DatabaseProperties.ValuesFormat);
                        }
                    }

                    if (grid.Cols.Contains(StringTable.StringTable.GetString2(284340))) row.Cells[StringTable.StringTable.GetString2(284340)].Value = Functions.CString(dr[StringTable.StringTable.GetString2(12624)]);
                }
                // The signed value is summed, not the displayed magnitude, so positive and
                // negative movements offset each other.
                value = value + rowValue;
            }
            return value;
        }
    }
}
