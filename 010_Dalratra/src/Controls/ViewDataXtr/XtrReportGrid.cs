/*
 * Extends xGrid with an optional running-balance column. When RecalcCol1 is set, every committed
 * edit and every new auto group row runs Calculate. Calculate walks all rows and writes a
 * cumulative positive-minus-negative total into the balance column. AddColumn adds columns and
 * left-aligns any whose format contains "$".
 */
using System;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.XtraControls.XtrGrid;

namespace Dalratra.Controls.ViewDataXtr
{
    public class XtrReportGrid : xGrid
    {
        public XtrReportGrid()
        {
            // Format for the balance text, e.g. 1234.5 becomes "1,234.50" under a culture using
            // those separators.
            RecalcColFormate = "#,0.00";
            RecalcCol = default(CalcCol);
            AfterCommitEdit += XtrReportGrid_AfterCommitEdit;
            AfterAutoGroupRowCreated += XtrReportGrid_AfterAutoGroupRowCreated;
        }

        /// <summary>
        /// Gates both event handlers; while false the balance column is never rewritten.
        /// </summary>
        public bool RecalcCol1;
        public string RecalcColFormate;
        public CalcCol RecalcCol;

        // The auto group row handler's naming of a group row (ReportViewXtr, the one user of this grid, is called by
        // nothing): nothing at its call sites shows what it does.
        public int GroupInSideCellsCount;
        private void GroupNameCell(iGRow Row, int InSideCellsCount) { }

        private void XtrReportGrid_AfterCommitEdit(object c, System.EventArgs e)
        {
            if (RecalcCol1) Calculate();
           
        }

        private void XtrReportGrid_AfterAutoGroupRowCreated(object c, iGAfterAutoGroupRowCreatedEventArgs e)
        {
            GroupNameCell(Rows[e.AutoGroupRowIndex], GroupInSideCellsCount);
            if (RecalcCol1) Calculate();
        }
          
          
        void Calculate()
        {
            // A Rate of zero or below skips the division.
            bool IsDivision = RecalcCol.Rate > 0;
            double dd = 0;
            if (Classes.Functions.NoText(RecalcCol.BalanceCol) || Classes.Functions.NoText(RecalcCol.Necative) || Classes.Functions.NoText(RecalcCol.PosetiveCol)) return;
            double l = 0;
            for (int i = 0; i < Rows.Count; i++)
            {
                // Resetting before this row's own difference is added makes the group row the
                // first entry of the new total.
                if (Rows[i].Type == iGRowType.ManualGroupRow) {
                    l = 0;
                        }
                dd = Classes.EnCoding.Val(Cells[i, RecalcCol.PosetiveCol].Value) - Classes.EnCoding.Val(Cells[i, RecalcCol.Necative].Value);
                // Example: positive 100, negative 40, Rate 2 gives 30; a next row of 50 and 70
                // adds -10, leaving 20.
                if (IsDivision) dd /= RecalcCol.Rate;
                l += dd;
                Cells[i, RecalcCol.BalanceCol].Value = l.ToString(RecalcColFormate);
            }
        }
        public iGCol AddColumn(string ClKey, string ClTRerm, int Wdth, string Frmt)
        {
            iGCol c = Cols.Add(ClKey, ClTRerm, Wdth, iGColType.Default);
            // IndexOf above zero means a "$" in the first character does not trigger the wrapping.
            if (Frmt.IndexOf("$") > 0) { c.CellStyle.FormatString = string.Concat(StringTable.StringTable.GetString2(313756), Frmt, StringTable.StringTable.GetString2(313800)); c.CellStyle.TextAlign = iGContentAlignment.MiddleLeft; }

            return c;
        }
    }
}
