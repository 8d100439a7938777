// Members of the report footer (Controls/ViewData/ObdavoReportView/ReportFooter.cs) that the reports call: GeneralJournal
// gives every footer column one width (ForEach(75)) before SetColsWidth shares the grid's width out when it fills.
using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.ViewData.ObdavoReportView
{
    public partial class ReportFooter
    {
        /// <summary>Gives each column of the footer the same width.</summary>
        public void ForEach(int width)
        {
            foreach (iGCol col in Cols)
                col.Width = width;
        }

        // The footer's constructor and ObdavoReportGrid.PrepareMe: its first cell, the rows' border style, the edit-started
        // event (its one handler does nothing) and the report grid's current grid (handed on FindReplace).

        /// <summary>The footer's first column; null while it has none (the report grid's PrepareMe adds it later).</summary>
        public iGCol FirstCol { get { return Cols.Count > 0 ? Cols[0] : null; } }

        /// <summary>Fills the column's cell in the first row with the value, read-only unless editable, aligned as asked;
        /// with no such column or row there is no cell to fill.</summary>
        public void SetCell(iGrid grid, iGCol col, object value, bool editable, ColumnAlign align)
        {
            if (col == null || grid.Rows.Count == 0) return;
            iGCell cell = grid.Cells[0, col.Index];
            cell.Value = value;
            cell.ReadOnly = editable ? iGBool.False : iGBool.True;
            if (align == ColumnAlign.Left) cell.TextAlign = iGContentAlignment.MiddleLeft;
        }

        /// <summary>Kept: the stand-in grid draws the rows' borders with its grid lines.</summary>
        public iGBorderStyle RowBorderStyle { get; set; }

        /// <summary>The report grid sets the footer read-only, so no edit starts there: nothing raises it.</summary>
        public event System.EventHandler AfterEditStarted;

        /// <summary>The report grid's current grid, handed on its FindReplace; kept, nothing in the footer reads it.</summary>
        public iGrid CurrentGrid { get; set; }
    }
}
