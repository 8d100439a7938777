// Members of XtrEnterDataGrid (Controls/EnterDataXtra/XtrEnterDataGrid.cs) that XtrGridTools' check-box toggle and key handler and xGridToolBox use and no piece declares.
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrEnterDataGrid
    {
        /// <summary>Whether the user selects single cells (the toggle runs only when not): the grid is not in row mode.</summary>
        public bool AllowUserToSelectCells
        {
            get { return !RowMode; }
        }

        /// <summary>When set, xGridToolBox's Paste button is disabled; nothing in the tree sets it, so it is kept as set (false).</summary>
        public bool ImportantNoTrans { get; set; }

        /// <summary>The Down key of the data-entry grid (rows are its fields): the current cell moves to the same column of the next row, if any.</summary>
        public void MoveToNextRow()
        {
            if (CurCell != null && CurCell.RowIndex < Rows.Count - 1)
                CurCell = Cells[CurCell.RowIndex + 1, CurCell.ColIndex];
        }
    }
}
