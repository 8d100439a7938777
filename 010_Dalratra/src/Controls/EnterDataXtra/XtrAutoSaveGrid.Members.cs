// Members of XtrAutoSaveGrid (Controls/EnterDataXtra/XtrAutoSaveGrid.cs) that the data-entry forms call and no piece declares.
using System;
using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrAutoSaveGrid
    {
        /// <summary>PrepareMe sets it to 0; nothing reads it, so it is kept as set.</summary>
        public int CurrentCol { get; set; }

        /// <summary>The current row's stored key, or null when there is no current row (FrmDailyEntries' delete).</summary>
        public string GetGridRowID()
        {
            if (CurRow == null || CurRow.Index < 0) return null;
            return CurRow.Key;
        }

        /// <summary>The cell of a row in a column (FrmDailyEntries).</summary>
        public iGCell GetRowCell(int rowIndex, iGCol col)
        {
            return Cells[rowIndex, col.Index];
        }

        /// <summary>Sets a check-box cell of a row (FrmDailyEntries' loaded rows).</summary>
        public void CheckRow(int rowIndex, iGCol col, iGBool value)
        {
            Cells[rowIndex, col.Index].Value = value == iGBool.True;
        }

        /// <summary>Raised after a row is saved (the grid's RowSaved, for EventHandler subscribers).</summary>
        public event EventHandler AfterRowSaved
        {
            add { RowSaved += value.Invoke; }
            remove { RowSaved -= value.Invoke; }
        }

        /// <summary>Shows or hides the rows column, the grid's row header (FrmDaylyDocumentary).</summary>
        public bool ShowRowsColumn
        {
            get { return RowHeader.Visible; }
            set { RowHeader.Visible = value; }
        }

        /// <summary>Starts editing the current cell (ManufacturingGuide's first activation).</summary>
        public void EditCell(bool edit)
        {
            if (edit && CurCell != null) RequestEditCurCell();
        }

        /// <summary>The key of the row just selected (FrmCallingLog shows that log's calls below).</summary>
        public object NewSelectedDate
        {
            get { return CurRow == null || CurRow.Index < 0 ? null : CurRow.Key; }
        }

        /// <summary>Raised when another row is selected (the grid's CurRowChanged).</summary>
        public event EventHandler SelDateChanged
        {
            add { CurRowChanged += value; }
            remove { CurRowChanged -= value; }
        }
    }
}
