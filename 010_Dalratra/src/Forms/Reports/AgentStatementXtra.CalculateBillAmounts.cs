/*
 * Adds one grid row for each account entry that matches M's source, and builds up debit, credit
 * and total figures for a statement. CalculateBillAmounts filters the shared accountView and
 * copies each matching row into a level-1 iGrid row. It picks the amount by includeCarryOver,
 * updates the by-ref Debit and Credit, and in non-detailed mode passes each row to FillRow with a
 * running balance. It reads the class fields accountView, includeCarryOver, isDetailed,
 * showRunningTotal, hideZeroRows, RunningDifference and CurrencySearch2, and returns the summed
 * total, whose sign is set by the last row's flag.
 */
using System;
using System.Data;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.ViewData.ObdavoReportView;

namespace Dalratra.Forms.Reports
{
    public partial class AgentStatementXtra : Inherits.FinalReport
    {
        /// <summary>
        /// Debit and Credit are passed by ref, so the caller's sums keep growing across calls.
        /// oTempTotal divides the debit difference for rows in another currency. The return value
        /// covers only the rows handled in this call.
        /// </summary>
        private double CalculateBillAmounts(ref double Debit, ref double Credit, ReportGrid Rows, MvInfo M, TBReader Readers, double oTempTotal)
        {
            double Total = 0;
            bool Negative = false;
            // When no table is behind the view, no grid rows are added, Debit and Credit stay as
            // passed, and zero is returned.
            if (accountView.Table == null) return 0;
            // The new filter replaces any earlier filter on the shared view, so the view stays
            // narrowed to M's source after this call. ToTable below copies only the matching rows.
            accountView.RowFilter = string.Concat(StringTable.StringTable.GetString2(299018), M.SourceGuide, StringTable.StringTable.GetString2(1378));
            DataRow row;
            iGRow nRow;
            foreach (var r in accountView.ToTable().Rows)
            {
                row = (System.Data.DataRow)r;
                // Negative is overwritten on every row, so the flag of the last row processed
                // alone decides the sign flip at the end. With no rows it stays false.
                Negative = Convert.ToInt32(row[StringTable.StringTable.GetString2(24814)]) > 0;
                nRow = Rows.Rows.Add();
                nRow.Level = 1;
                // The first cell holds a reference to M itself, and it is written only when the
                // grid has at least one column.
                if (Rows.Cols.Count > 0) nRow.Cells[0].Value = M;
                nRow.Cells[StringTable.StringTable.GetString2(22378)].Value = row[StringTable.StringTable.GetString2(299050)];
                nRow.Cells[StringTable.StringTable.GetString2(47912)].Value = row[StringTable.StringTable.GetString2(299072)];
                nRow.Cells[StringTable.StringTable.GetString2(284388)].Value = row[StringTable.StringTable.GetString2(299094)];
                nRow.Cells[StringTable.StringTable.GetString2(284446)].Value = row[StringTable.StringTable.GetString2(12624)];
                // When this column has no text, the cell falls back to another column of the same
                // row.
                nRow.Cells[StringTable.StringTable.GetString2(29954)].Value = Functions.NoText(row[StringTable.StringTable.GetString2(29954)]) ? row[StringTable.StringTable.GetString2(25644)] : row[StringTable.StringTable.GetString2(29954)];
                nRow.Cells[StringTable.StringTable.GetString2(284340)].Value = row[StringTable.StringTable.GetString2(25644)];
                nRow.Cells[StringTable.StringTable.GetString2(49440)].Value = row[StringTable.StringTable.GetString2(49440)];
                nRow.Cells[StringTable.StringTable.GetString2(26258)].Value = row[StringTable.StringTable.GetString2(190836)];
                nRow.Cells[StringTable.StringTable.GetString2(284652)].Value = row[StringTable.StringTable.GetString2(284652)];
                nRow.Cells[StringTable.StringTable.GetString2(284804)].Value = row[StringTable.StringTable.GetString2(284804)];
                nRow.Cells[StringTable.StringTable.GetString2(284596)].Value = row[StringTable.StringTable.GetString2(284596)];
                nRow.Cells[StringTable.StringTable.GetString2(284572)].Value = Functions.CNumber(row[StringTable.StringTable.GetString2(299114)]);
                nRow.Cells[StringTable.StringTable.GetString2(27558)].Value = Functions.CNumber(row[StringTable.StringTable.GetString2(299114)]) / Functions.CNumber(row[StringTable.StringTable.GetString2(299050)]);
                nRow.Cells[StringTable.StringTable.GetString2(284728)].Value = Functions.CNumber(row[StringTable.StringTable.GetString2(299150)]) * -1;
                // The amount cell takes one of three source columns. With carry-over on and the
                // flag off it uses the first, with carry-over on and the flag set it uses the
                // second, and with carry-over off it uses the third.
                if (includeCarryOver && !Functions.CBoolean(row[StringTable.StringTable.GetString2(25046)]))
                {
                    nRow.Cells[StringTable.StringTable.GetString2(22416)].Value = Functions.CNumber(row[StringTable.StringTable.GetString2(299190)]);
                }
                else
                {
                    if (includeCarryOver) nRow.Cells[StringTable.StringTable.GetString2(22416)].Value = Functions.CNumber(row[StringTable.StringTable.GetString2(299232)]);
                    else
                    {
                        nRow.Cells[StringTable.StringTable.GetString2(22416)].Value = Functions.CNumber(row[StringTable.StringTable.GetString2(299268)]);
                    }
                }
                nRow.Cells[StringTable.StringTable.GetString2(284868)].Value = row[StringTable.StringTable.GetString2(299324)];
                nRow.Cells[StringTable.StringTable.GetString2(284896)].Value = row[StringTable.StringTable.GetString2(284896)];
                nRow.Cells[StringTable.StringTable.GetString2(27520)].Value = row[StringTable.StringTable.GetString2(299360)];
                // This value is derived from the amount chosen in the branch above, so it must
                // stay after that branch.
                nRow.Cells[StringTable.StringTable.GetString2(284512)].Value = Functions.CNumber(nRow.Cells[StringTable.StringTable.GetString2(22416)].Value) / Functions.CNumber(row[StringTable.StringTable.GetString2(284388)]);
                nRow.Cells[StringTable.StringTable.GetString2(61976)].Value = row[StringTable.StringTable.GetString2(61976)];
                nRow.Cells[StringTable.StringTable.GetString2(62002)].Value = row[StringTable.StringTable.GetString2(62002)];
                nRow.Cells[StringTable.StringTable.GetString2(62028)].Value = row[StringTable.StringTable.GetString2(62028)];
                nRow.Cells[StringTable.StringTable.GetString2(62054)].Value = row[StringTable.StringTable.GetString2(62054)];
                nRow.Cells[StringTable.StringTable.GetString2(62080)].Value = row[StringTable.StringTable.GetString2(62080)];
                nRow.Cells[StringTable.StringTable.GetString2(285020)].Value = row[StringTable.StringTable.GetString2(285020)];
                nRow.Cells[StringTable.StringTable.GetString2(285052)].Value = row[StringTable.StringTable.GetString2(285052)];
                nRow.Cells[StringTable.StringTable.GetString2(285084)].Value = row[StringTable.StringTable.GetString2(285084)];
                nRow.Cells[StringTable.StringTable.GetString2(285116)].Value = row[StringTable.StringTable.GetString2(285116)];
                nRow.Cells[StringTable.StringTable.GetString2(285148)].Value = row[StringTable.StringTable.GetString2(285148)];
                nRow.Cells[StringTable.StringTable.GetString2(11838)].Value = row[StringTable.StringTable.GetString2(11838)];
                nRow.Cells[StringTable.StringTable.GetString2(79848)].Value = row[StringTable.StringTable.GetString2(299402)];
                // When the row's currency matches the selected one, the difference of two columns
                // is added as it is. Otherwise a difference of two other columns is divided by
                // oTempTotal: 150 minus 50 with oTempTotal 2 adds 50 to Debit.
                if (Functions.CString(row[StringTable.StringTable.GetString2(11784)]) == CurrencySearch2.Value) Debit = Debit + (Functions.CNumber(row[StringTable.StringTable.GetString2(299438)]) - Functions.CNumber(row[StringTable.StringTable.GetString2(299484)]));
                else Debit = Debit + (Functions.CNumber(row[StringTable.StringTable.GetString2(299524)]) - Functions.CNumber(row[StringTable.StringTable.GetString2(299562)])) / oTempTotal;
                // With carry-over on, Total adds the same source column whichever way the flag is
                // set, and Credit grows only for rows whose flag is off. With carry-over off,
                // Total adds the amount cell chosen above.
                if (includeCarryOver)
                {
                    if (Functions.CBoolean(row[StringTable.StringTable.GetString2(25046)])) Total += Functions.CNumber(row[StringTable.StringTable.GetString2(299114)]);
                    else
                    {
                        Credit = Credit + Functions.CNumber(row[StringTable.StringTable.GetString2(299594)]);
                        Total += Functions.CNumber(row[StringTable.StringTable.GetString2(299114)]);
                    }
                }
                else
                {
                    Total += Functions.CNumber(nRow.Cells[StringTable.StringTable.GetString2(22416)].Value);
                }
                // Total already includes the current row at this point. With showRunningTotal on,
                // a RunningDifference of 1000 and a Total of 300 pass 700 for a row without the
                // Negative flag and 1300 for a row with it. The amount is then copied into one of
                // two cells by the same flag. Detailed mode skips all of this.
                if (!isDetailed)
                {
                    if (!Negative)
                    {
                        FillRow(nRow, Readers, showRunningTotal ? RunningDifference - Total : RunningDifference);
                        if (showRunningTotal) nRow.Cells[StringTable.StringTable.GetString2(12478)].Value = nRow.Cells[StringTable.StringTable.GetString2(22416)].Value;
                    }
                    else
                    {
                        FillRow(nRow, Readers, showRunningTotal ? RunningDifference + Total : RunningDifference);
                        if (showRunningTotal) nRow.Cells[StringTable.StringTable.GetString2(12514)].Value = nRow.Cells[StringTable.StringTable.GetString2(22416)].Value;
                    }
                }
                // Every row is filled first and then removed when hideZeroRows is set and its
                // amount is zero, while Debit, Credit and Total still include it.
                if (hideZeroRows && Functions.CNumber(nRow.Cells[StringTable.StringTable.GetString2(22416)].Value) == 0) Rows.Rows.RemoveAt(nRow.Index);
            }
            // The flip applies to the whole accumulated total at once, not to each row.
            if (Negative) Total = -Total;
            return Total;
        }
    }
}
