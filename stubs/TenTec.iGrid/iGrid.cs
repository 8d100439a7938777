// Stand-in for TenTec iGrid.NET (TenTec.Windows.iGridLib): the grid control. It draws the header and the
// visible rows, scrolls, selects cells or rows, edits a cell in a text box, a check box or a drop-down,
// sorts and groups by columns, shows tree levels, and raises the events 010 handles.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TenTec.Windows.iGridLib
{
    public class iGHeader
    {
        readonly iGrid grid;
        bool visible = true;
        int height = 20;
        internal iGHeader(iGrid grid) { this.grid = grid; }
        public bool Visible { get { return visible; } set { visible = value; grid.Relayout(); } }
        public int Height { get { return height; } set { height = value; grid.Relayout(); } }
        public Color BackColor { get; set; } = SystemColors.Control;
        public Color ForeColor { get; set; } = SystemColors.ControlText;
        public Font Font { get; set; }
        public bool AllowPress { get; set; } = true;
        public bool DrawSystem { get; set; } = true;
        public bool UseXPStyles { get; set; } = true;
        public iGHdrAutoHeightFlags AutoHeightFlags { get; set; }
        public iGControlPaintAppearance Appearance { get; set; }
        public iGHdrAutoHeightFlags AutoHeightEvents { get; set; }
        /// <summary>The header cell of a column (header row 0).</summary>
        public iGColHdr this[int rowIndex, int colIndex] { get { return grid.Cols[colIndex].ColHdr; } }
        public iGColHdr this[int rowIndex, string colKey] { get { return grid.Cols[colKey].ColHdr; } }
        public iGHeaderCells Cells { get { return new iGHeaderCells(grid); } }
        /// <summary>The header's rows: one to start with; Add puts another row on top (a multi-row header).</summary>
        public iGHeaderRows Rows { get { return rows; } }
        readonly iGHeaderRows rows = new iGHeaderRows();
    }

    public class iGHeaderRows
    {
        int count = 1;
        public int Count { get { return count; } }
        public void Add() { count++; }
    }

    public class iGHeaderCells
    {
        readonly iGrid grid;
        internal iGHeaderCells(iGrid grid) { this.grid = grid; }
        public iGColHdr this[int rowIndex, int colIndex] { get { return grid.Cols[colIndex].ColHdr; } }
        public iGColHdr this[int rowIndex, string colKey] { get { return grid.Cols[colKey].ColHdr; } }
    }

    public class iGRowHeader
    {
        readonly iGrid grid;
        bool visible;
        int width = 20;
        internal iGRowHeader(iGrid grid) { this.grid = grid; }
        public bool Visible { get { return visible; } set { visible = value; grid.Relayout(); } }
        public int Width { get { return width; } set { width = value; grid.Relayout(); } }
        public Color BackColor { get; set; } = SystemColors.Control;
        public iGControlPaintAppearance Appearance { get; set; }
        public bool UseXPStyles { get; set; } = true;
        public bool DrawSystem { get; set; } = true;
        public iGCellStyle CellStyle { get; set; } = new iGCellStyle();
    }

    /// <summary>A cell of the footer row, under a column.</summary>
    public class iGFooterCell
    {
        internal iGFooterCell(iGCol col) { Col = col; }
        public iGCol Col { get; private set; }
        object value;
        /// <summary>The set value; with an aggregate function and no set value, the function over the column's cells.</summary>
        public object Value
        {
            get { return value == null && AggregateFunction != iGAggregateFunction.None ? Aggregate() : value; }
            set { this.value = value; }
        }
        public string Text { get { return Convert.ToString(Value, CultureInfo.CurrentCulture) ?? ""; } set { Value = value; } }
        public iGContentAlignment TextAlign { get; set; }
        public iGAggregateFunction AggregateFunction { get; set; }

        object Aggregate()
        {
            var numbers = new List<double>();
            int count = 0;
            foreach (iGRow row in Col.grid.Rows)
            {
                object v = row.Cells[Col.Index].Value;
                if (v == null || v is DBNull) continue;
                count++;
                double d;
                if (double.TryParse(Convert.ToString(v, CultureInfo.CurrentCulture), NumberStyles.Any, CultureInfo.CurrentCulture, out d)) numbers.Add(d);
            }
            if (AggregateFunction == iGAggregateFunction.Count) return count;
            double sum = 0, min = double.MaxValue, max = double.MinValue;
            foreach (double d in numbers) { sum += d; min = Math.Min(min, d); max = Math.Max(max, d); }
            switch (AggregateFunction)
            {
                case iGAggregateFunction.Sum: return sum;
                case iGAggregateFunction.Average: return numbers.Count > 0 ? (object)(sum / numbers.Count) : null;
                case iGAggregateFunction.Min: return numbers.Count > 0 ? (object)min : null;
                case iGAggregateFunction.Max: return numbers.Count > 0 ? (object)max : null;
            }
            return null;
        }
    }

    /// <summary>The footer's cells: one row, a cell under each column.</summary>
    public class iGFooterCellCollection
    {
        readonly iGrid grid;
        internal readonly Dictionary<iGCol, iGFooterCell> cells = new Dictionary<iGCol, iGFooterCell>();
        internal iGFooterCellCollection(iGrid grid) { this.grid = grid; }
        public int Count { get { return grid.Footer.Visible ? grid.Cols.Count : 0; } }
        public iGFooterCell this[int rowIndex, int colIndex] { get { return Of(grid.Cols[colIndex]); } }
        public iGFooterCell this[int rowIndex, string colKey] { get { return Of(grid.Cols[colKey]); } }
        internal iGFooterCell Of(iGCol col) { iGFooterCell c; if (!cells.TryGetValue(col, out c)) cells[col] = c = new iGFooterCell(col); return c; }
    }

    public class iGFooter
    {
        readonly iGrid grid;
        bool visible;
        int height = 20;
        internal iGFooter(iGrid grid) { this.grid = grid; Cells = new iGFooterCellCollection(grid); }
        public iGFooterCellCollection Cells { get; private set; }
        public bool Visible { get { return visible; } set { visible = value; grid.Relayout(); } }
        public int Height { get { return height; } set { height = value; grid.Relayout(); } }
        public Color BackColor { get; set; } = SystemColors.Control;
        public Font Font { get; set; }
    }

    public class iGGroupBox
    {
        public int Height { get; set; } = 40;
        public Color BackColor { get; set; } = SystemColors.ControlDark;
        public bool Visible { get; set; }
        public string Text { get; set; }
    }

    public class iGFrozenArea
    {
        public int ColCount { get; set; }
        public int RowCount { get; set; }
    }

    public class iGScrollBarSettings
    {
        public iGControlPaintAppearance Appearance { get; set; }
        public bool UseXPStyles { get; set; } = true;
        public bool ThumbTrack { get; set; } = true;
        /// <summary>How opaque the bars are, from 0 to 1; kept, the bars are the plain Windows ones.</summary>
        public double Opacity { get; set; } = 1;
        public iGScrollBarVisibility Vertical { get; set; }
        public iGScrollBarVisibility Horizontal { get; set; }
    }

    /// <summary>The grid's vertical scroll bar (iGrid.VScrollBar): Hide keeps it hidden, Always shown, Auto as the rows need.</summary>
    public class iGScrollBar
    {
        readonly iGrid grid;
        internal iGScrollBar(iGrid grid) { this.grid = grid; }
        public iGScrollBarVisibility Visibility
        {
            get { return grid.ScrollBarSettings.Vertical; }
            set { grid.ScrollBarSettings.Vertical = value; grid.Relayout(); }
        }
    }

    public class iGTreeLines
    {
        public Color Color { get; set; } = SystemColors.ControlDark;
        public bool Visible { get; set; } = true;
    }

    public class iGGridLines
    {
        public iGGridLinesMode Mode { get; set; } = iGGridLinesMode.Both;
        public iGGridLinesMode ModeForGroupRows { get; set; } = iGGridLinesMode.Both;
        public iGPenStyle Horizontal { get; set; } = new iGPenStyle();
        public iGPenStyle Vertical { get; set; } = new iGPenStyle();
        public iGPenStyle HorizontalLastRow { get; set; } = new iGPenStyle();
        public iGPenStyle VerticalLastCol { get; set; } = new iGPenStyle();
        public iGPenStyle GroupRows { get; set; } = new iGPenStyle();
        public iGPenStyle HorizontalExtended { get; set; } = new iGPenStyle();
        public iGPenStyle VerticalExtended { get; set; } = new iGPenStyle();
    }

    public class iGSearchAsType
    {
        public iGMatchRule MatchRule { get; set; }
        public bool StartsWith { get; set; }
        public bool Enabled { get; set; } = true;
    }

    [ToolboxItem(true)]
    public class iGrid : Control, ISupportInitialize
    {
        readonly System.Windows.Forms.VScrollBar vs = new System.Windows.Forms.VScrollBar();
        readonly HScrollBar hs = new HScrollBar();
        readonly HashSet<iGCell> selCells = new HashSet<iGCell>();
        readonly List<iGRow> shown = new List<iGRow>();
        readonly List<int> tops = new List<int>();
        iGCell cur;
        iGCell editing;
        Control editor;
        ToolStripDropDown popup;
        IiGDropDownControl openDrop;
        iGCell hover;
        int anchorRow = -1;
        int updating;
        bool laidOut;

        public iGrid()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = SystemColors.Window;
            Cols = new iGColCollection(this);
            Rows = new iGRowCollection(this);
            Cells = new iGCellCollection(this);
            SelectedRows = new iGSelectedRowsCollection(this);
            SelectedCells = new iGSelectedCellsCollection(this);
            DefaultCol = new iGColPattern();
            DefaultRow = new iGRowPattern();
            RowTextCol = new iGColPattern();
            Header = new iGHeader(this);
            RowHeader = new iGRowHeader(this);
            Footer = new iGFooter(this);
            GroupBox = new iGGroupBox();
            FrozenArea = new iGFrozenArea();
            ScrollBarSettings = new iGScrollBarSettings();
            VScrollBar = new iGScrollBar(this);
            TreeLines = new iGTreeLines();
            GridLines = new iGGridLines();
            SearchAsType = new iGSearchAsType();
            SortObject = new iGSortObject { grid = this };
            GroupObject = new iGSortObject { grid = this };
            vs.Dock = DockStyle.Right;
            hs.Dock = DockStyle.Bottom;
            vs.Scroll += (s, e) => Invalidate();
            hs.Scroll += (s, e) => Invalidate();
            Controls.Add(vs);
            Controls.Add(hs);
            Size = new Size(240, 150);
        }

        #region contents and options
        public iGColCollection Cols { get; private set; }
        public iGRowCollection Rows { get; private set; }
        public iGCellCollection Cells { get; private set; }
        public iGSelectedRowsCollection SelectedRows { get; private set; }
        public iGSelectedCellsCollection SelectedCells { get; private set; }
        public iGColPattern DefaultCol { get; private set; }
        public iGRowPattern DefaultRow { get; private set; }
        /// <summary>Look of the text cells drawn across rows (group rows).</summary>
        public iGColPattern RowTextCol { get; private set; }
        public iGHeader Header { get; private set; }
        public iGRowHeader RowHeader { get; private set; }
        public iGFooter Footer { get; private set; }
        public iGGroupBox GroupBox { get; private set; }
        public iGFrozenArea FrozenArea { get; private set; }
        public iGScrollBarSettings ScrollBarSettings { get; private set; }
        public iGScrollBar VScrollBar { get; private set; }
        public iGTreeLines TreeLines { get; private set; }
        public iGGridLines GridLines { get; private set; }
        public iGSearchAsType SearchAsType { get; private set; }
        public iGSortObject SortObject { get; private set; }
        public iGSortObject GroupObject { get; private set; }
        public iGCellStyle[] GroupRowLevelStyles { get; set; }
        /// <summary>An object the owner keeps with the grid (the grid never reads it).</summary>
        public object AllStates { get; set; }
        public ImageList ImageList { get; set; }
        public bool ReadOnly { get; set; }
        public bool RowMode { get; set; }
        /// <summary>Whether a mouse press moves the current cell and selects the row (TreeGrid sets both); the grid does so on every press.</summary>
        public bool PositionFocusedCellOnMouseDown { get; set; } = true;
        public bool SelectRowOnMouseDown { get; set; } = true;
        /// <summary>What column auto-width measures (EGrid sets Cells); the stand-in's AutoWidth measures the cells either way.</summary>
        public iGAutoWidthColMode AutoWidthColMode { get; set; }
        public iGSelectionMode SelectionMode { get; set; }
        public iGRowSelectionInCellModeTypes RowSelectionInCellMode { get; set; }
        public iGBorderStyle BorderStyle { get; set; } = iGBorderStyle.Standard;
        public iGAutoHeightRowMode AutoHeightRowMode { get; set; }
        public bool RowTextVisible { get; set; }
        /// <summary>The visible column (by display order) near whose left edge the row text starts: 0, the first.</summary>
        public int RowTextStartColNear { get; set; }
        public bool StaySorted { get; set; }
        public bool SortByLeftMouseButton { get; set; } = true;
        public bool ImmediateColResizing { get; set; }
        public bool FocusRect { get; set; } = true;
        public bool ShowControlsInAllCells { get; set; } = true;
        public bool UseXPStyles { get; set; } = true;
        public Color SelCellsBackColor { get; set; } = SystemColors.Highlight;
        public Color SelCellsForeColor { get; set; } = SystemColors.HighlightText;
        public Color SelRowsBackColor { get; set; } = SystemColors.Highlight;
        /// <summary>Back colours of odd and even rows (empty: the grid's BackColor).</summary>
        public Color BackColorOddRows { get; set; } = Color.Empty;
        public Color BackColorEvenRows { get; set; } = Color.Empty;
        IiGControlPaint controlPaint;
        /// <summary>Hands the drawing of headers, check boxes and cell buttons to another painter.</summary>
        public void SetControlPaint(IiGControlPaint paint) { controlPaint = paint; Invalidate(); }
        public bool ScrollLeftOffsetAfterFrozenCols { get; set; }
        /// <summary>The column that shows the tree levels; null for none.</summary>
        public iGCol TreeCol { get; set; }
        #endregion

        #region events
        public event iGAfterCommitEditEventHandler AfterCommitEdit;
        public event iGBeforeCommitEditEventHandler BeforeCommitEdit;
        public event iGCellDoubleClickEventHandler CellDoubleClick;
        public event iGCellMouseDownEventHandler CellMouseDown;
        public event iGCellMouseUpEventHandler CellMouseUp;
        public event iGCellMouseMoveEventHandler CellMouseMove;
        public event iGCellMouseEnterLeaveEventHandler CellMouseEnter;
        public event iGCellMouseEnterLeaveEventHandler CellMouseLeave;
        public event iGCellDynamicFormattingEventHandler CellDynamicFormatting;
        public event iGEllipsisButtonClickEventHandler EllipsisButtonClick;
        public event iGTextBoxFilterCharEventHandler TextBoxFilterChar;
        public event iGColHdrMouseEnterLeaveEventHandler ColHdrMouseEnter;
        public event iGColHdrMouseEnterLeaveEventHandler ColHdrMouseLeave;
        public event iGColHdrMouseUpEventHandler ColHdrMouseUp;
        public event iGColOrderChangedEventHandler ColOrderChanged;
        public event iGAfterAutoGroupRowCreatedEventHandler AfterAutoGroupRowCreated;
        public event iGBeforeRowStateChangedEventHandler BeforeRowStateChanged;
        public event iGAfterRowStateChangedEventHandler AfterRowStateChanged;
        public event EventHandler CurCellChanged;
        public event EventHandler CurRowChanged;
        public event EventHandler AfterContentsSorted;
        public event EventHandler AfterContentsGrouped;
        public event EventHandler SelectionChanged;
        #endregion

        #region current cell and selection
        public iGCell CurCell
        {
            get { return cur != null && cur.Row.Grid == this && cur.Col != null && cur.Col.Grid == this ? cur : null; }
            set
            {
                if (value == cur) return;
                CommitEditCurCell();
                iGRow oldRow = cur == null ? null : cur.Row;
                cur = value;
                if (value != null)
                {
                    if (SelectionMode == iGSelectionMode.One || (ModifierKeys & (Keys.Control | Keys.Shift)) == 0) ClearSelection();
                    SelectRowOrCell(value, true);
                    EnsureVisible(value.Row);
                }
                CurCellChanged?.Invoke(this, EventArgs.Empty);
                if (oldRow != (value == null ? null : value.Row)) CurRowChanged?.Invoke(this, EventArgs.Empty);
                Invalidate();
            }
        }
        public iGRow CurRow
        {
            get { iGCell c = CurCell; return c == null ? null : c.Row; }
            set
            {
                if (value == null) { CurCell = null; return; }
                iGCol col = CurCell != null ? CurCell.Col : FirstVisibleCol();
                if (col != null) CurCell = value.Cell(col);
            }
        }
        /// <summary>The current row, as GetCurrentColValue reads it (its Index, null with no current row).</summary>
        public iGRow CurDataRow { get { return CurRow; } }

        iGCol FirstVisibleCol() { foreach (iGCol c in Cols.InOrder()) if (c.Visible) return c; return null; }

        void SelectRowOrCell(iGCell c, bool on)
        {
            if (RowMode) SetRowSelected(c.Row, on);
            else SetCellSelected(c, on);
        }
        internal void SetRowSelected(iGRow row, bool on)
        {
            row.selected = on;
            foreach (iGCol c in Cols) { if (on) selCells.Add(row.Cell(c)); else selCells.Remove(row.Cell(c)); }
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            Invalidate();
        }
        internal void SetCellSelected(iGCell c, bool on)
        {
            if (on) selCells.Add(c); else selCells.Remove(c);
            if (RowMode || RowSelectionInCellMode != iGRowSelectionInCellModeTypes.None) c.Row.selected = on;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            Invalidate();
        }
        internal bool IsCellSelected(iGCell c) { return selCells.Contains(c) || c.Row.selected; }
        internal List<iGRow> SelectedRowList()
        {
            List<iGRow> l = new List<iGRow>();
            foreach (iGRow r in Rows) if (r.selected || (!RowMode && RowHasSelectedCell(r))) l.Add(r);
            return l;
        }
        bool RowHasSelectedCell(iGRow r) { foreach (iGCell c in r.cells.Values) if (selCells.Contains(c)) return true; return false; }
        internal List<iGCell> SelectedCellList()
        {
            List<iGCell> l = new List<iGCell>();
            foreach (iGRow r in Rows) foreach (iGCol c in Cols) { iGCell x; if (r.cells.TryGetValue(c, out x) && selCells.Contains(x)) l.Add(x); }
            return l;
        }
        public void ClearSelection()
        {
            selCells.Clear();
            foreach (iGRow r in Rows) r.selected = false;
            Invalidate();
        }
        public void PerformAction(string action) { }
        #endregion

        #region updating, sorting, grouping
        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (updating > 0) updating--; if (updating == 0) Relayout(); }
        void ISupportInitialize.BeginInit() { BeginUpdate(); }
        void ISupportInitialize.EndInit() { EndUpdate(); }
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        /// <summary>Sorts the rows by SortObject (the grouped columns first); rows stay under their tree parents.</summary>
        public void Sort()
        {
            List<KeyValuePair<int, iGSortOrder>> keys = new List<KeyValuePair<int, iGSortOrder>>(GroupObject.items);
            keys.AddRange(SortObject.items);
            if (keys.Count == 0) return;
            foreach (iGCol c in Cols) c.SortOrder = iGSortOrder.NotSet;
            foreach (KeyValuePair<int, iGSortOrder> k in SortObject.items) if (k.Key < Cols.Count) Cols[k.Key].SortOrder = k.Value;
            List<iGRow> l = Rows.list;
            List<iGRow> normal = l.FindAll(r => r.Type == iGRowType.Normal && r.Sortable);
            List<iGRow> rest = l.FindAll(r => !(r.Type == iGRowType.Normal && r.Sortable));
            Comparison<iGRow> cmp = (a, b) =>
            {
                foreach (KeyValuePair<int, iGSortOrder> k in keys)
                {
                    if (k.Key >= Cols.Count) continue;
                    iGCol col = Cols[k.Key];
                    int d = CompareValues(a.Cell(col), b.Cell(col), col.SortType);
                    if (d != 0) return k.Value == iGSortOrder.Descending ? -d : d;
                }
                return l.IndexOf(a).CompareTo(l.IndexOf(b));
            };
            if (normal.Exists(r => r.Level > 0)) return; // a tree keeps its order
            normal.Sort(cmp);
            l.Clear();
            l.AddRange(normal);
            l.AddRange(rest);
            Relayout();
            AfterContentsSorted?.Invoke(this, EventArgs.Empty);
        }

        static int CompareValues(iGCell a, iGCell b, iGSortType type)
        {
            if (type == iGSortType.ByText) return string.Compare(a.Text, b.Text, StringComparison.CurrentCulture);
            object x = a.Value, y = b.Value;
            if (x == null || x is DBNull) return (y == null || y is DBNull) ? 0 : -1;
            if (y == null || y is DBNull) return 1;
            if (x.GetType() == y.GetType() && x is IComparable) return ((IComparable)x).CompareTo(y);
            double dx, dy;
            if (double.TryParse(Convert.ToString(x, CultureInfo.CurrentCulture), out dx) && double.TryParse(Convert.ToString(y, CultureInfo.CurrentCulture), out dy)) return dx.CompareTo(dy);
            return string.Compare(a.Text, b.Text, StringComparison.CurrentCulture);
        }

        /// <summary>Groups rows by GroupObject's columns: each run of equal values gets a group row above it.</summary>
        public void Group()
        {
            for (int i = Rows.Count - 1; i >= 0; i--) if (Rows[i].Type == iGRowType.AutoGroupRow) Rows.list.RemoveAt(i);
            if (GroupObject.Count == 0) { Relayout(); AfterContentsGrouped?.Invoke(this, EventArgs.Empty); return; }
            SortObject.items.RemoveAll(k => GroupObject.items.Exists(g => g.Key == k.Key));
            Sort();
            List<iGRow> data = new List<iGRow>(Rows.list);
            Rows.list.Clear();
            string[] last = new string[GroupObject.Count];
            foreach (iGRow r in data)
            {
                bool changed = false;
                for (int g = 0; g < GroupObject.Count; g++)
                {
                    iGCol col = Cols[GroupObject.items[g].Key];
                    string t = r.Cell(col).Text;
                    if (!changed && t == last[g]) continue;
                    changed = true;
                    last[g] = t;
                    iGRow gr = new iGRow(this, new iGRowPattern { Height = DefaultRow.Height, Level = g, Type = iGRowType.AutoGroupRow, TreeButton = iGTreeButtonState.Visible });
                    gr.RowTextCell.value = col.Text + ": " + t;
                    gr.Cell(col).value = r.Cell(col).Value;
                    if (GroupRowLevelStyles != null && g < GroupRowLevelStyles.Length) gr.RowTextCell.Style = GroupRowLevelStyles[g];
                    Rows.list.Add(gr);
                    AfterAutoGroupRowCreated?.Invoke(this, new iGAfterAutoGroupRowCreatedEventArgs(Rows.list.Count - 1, col.Index));
                }
                r.Level = GroupObject.Count;
                Rows.list.Add(r);
            }
            Relayout();
            AfterContentsGrouped?.Invoke(this, EventArgs.Empty);
        }

        internal void MoveRow(int from, int to)
        {
            iGRow r = Rows.list[from];
            Rows.list.RemoveAt(from);
            Rows.list.Insert(Math.Min(to, Rows.list.Count), r);
            Relayout();
        }
        #endregion

        #region editing
        /// <summary>Starts editing the current cell, as F2 does.</summary>
        public bool RequestEditCurCell() { return BeginEdit(CurCell, null); }
        public void BeginUserEdit() { RequestEditCurCell(); }
        public void EndEdit() { CommitEditCurCell(); CloseDropDown(false); }
        public bool IsEditing { get { return editing != null; } }

        bool BeginEdit(iGCell c, string firstText)
        {
            if (c == null || c.Col == null || c.IsReadOnly || editing != null) return false;
            if (c.CellType == iGCellType.Check)
            {
                object old = c.Value;
                bool on = old is bool ? (bool)old : old != null && !(old is DBNull) && Convert.ToString(old) != "0" && Convert.ToString(old) != "" && !string.Equals(Convert.ToString(old), "false", StringComparison.OrdinalIgnoreCase);
                Commit(c, (!on).ToString(), !on);
                return true;
            }
            IiGDropDownControl dd = c.DropDown;
            if (dd != null && firstText == null) { OpenDropDown(c, dd); return true; }
            if ((c.Flags & iGCellTypeFlags.NoTextEdit) != 0) return false;
            EnsureVisible(c.Row);
            TextBox tb = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.None, Font = c.Font ?? c.EffectiveStyle(s => s.Font) ?? Font, Text = firstText ?? c.Text };
            Rectangle b = CellBounds(c.Row, c.Col);
            tb.Bounds = new Rectangle(b.X + 2, b.Y + 2, Math.Max(10, b.Width - 4), Math.Max(10, b.Height - 3));
            tb.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; CommitEditCurCell(); Focus(); }
                else if (e.KeyCode == Keys.Escape) { e.SuppressKeyPress = true; CancelEditCurCell(); Focus(); }
            };
            tb.KeyPress += (s, e) =>
            {
                if (char.IsControl(e.KeyChar) || TextBoxFilterChar == null) return;
                iGTextBoxFilterCharEventArgs a = new iGTextBoxFilterCharEventArgs(c.RowIndex, c.ColIndex, e.KeyChar);
                TextBoxFilterChar(this, a);
                if (a.Char == '\0') e.Handled = true; else e.KeyChar = a.Char;
            };
            tb.Leave += (s, e) => CommitEditCurCell();
            editing = c;
            editor = tb;
            Controls.Add(tb);
            tb.Focus();
            if (firstText != null) tb.SelectionStart = tb.Text.Length; else tb.SelectAll();
            return true;
        }

        /// <summary>Writes the text being typed into the cell (BeforeCommitEdit may refuse), then raises AfterCommitEdit.</summary>
        public void CommitEditCurCell()
        {
            if (editing == null) return;
            iGCell c = editing;
            string text = editor.Text;
            CloseEditor();
            Commit(c, text, ParseValue(c, text));
        }
        public void CancelEditCurCell() { CloseEditor(); }

        void CloseEditor()
        {
            Control ed = editor;
            editing = null;
            editor = null;
            if (ed != null) { Controls.Remove(ed); ed.Dispose(); }
        }

        /// <summary>Hides the cell's drop-down or text editor without committing: the cell keeps the value it holds.</summary>
        public void EditorHide() { CloseDropDown(false); CloseEditor(); }

        void Commit(iGCell c, string text, object value)
        {
            iGBeforeCommitEditEventArgs b = new iGBeforeCommitEditEventArgs(c.RowIndex, c.ColIndex, text, value);
            BeforeCommitEdit?.Invoke(this, b);
            if (b.Result == iGEditResult.Cancel) return;
            c.Value = b.NewText != text ? ParseValue(c, b.NewText) : b.NewValue;
            AfterCommitEdit?.Invoke(this, new iGAfterCommitEditEventArgs(c.RowIndex, c.ColIndex));
            Invalidate();
        }

        static object ParseValue(iGCell c, string text)
        {
            IiGDropDownControl dd = c.DropDown;
            if (dd != null)
            {
                object item = dd.GetItemByText(text);
                if (item != null) return dd.GetItemValue(item);
            }
            Type t = c.ValueType ?? c.EffectiveStyle(s => s.ValueType) ?? (c.Value == null || c.Value is DBNull ? null : c.Value.GetType());
            if (t == null || t == typeof(string)) return text;
            if (text.Length == 0) return null;
            try { return Convert.ChangeType(text, t, CultureInfo.CurrentCulture); }
            catch (FormatException) { return text; }
            catch (InvalidCastException) { return text; }
        }

        void OpenDropDown(iGCell c, IiGDropDownControl dd)
        {
            CloseDropDown(false);
            EnsureVisible(c.Row);
            Rectangle b = CellBounds(c.Row, c.Col);
            editing = c;
            dd.SelectedItem = dd.GetItemByValue(c.Value, true);
            Control ctl = dd.GetDropDownControl(this, c.Font ?? Font, typeof(IiGDropDownControl));
            if (ctl == null) { editing = null; return; }
            int w = dd.Width > 0 ? dd.Width : Math.Max(b.Width, 120);
            int h = dd.Height > 0 ? dd.Height : 150;
            ctl.Size = new Size(w, h);
            popup = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
            ToolStripControlHost host = new ToolStripControlHost(ctl) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = ctl.Size };
            popup.Items.Add(host);
            popup.Closed += (s, e) =>
            {
                if (openDrop == null) return;
                IiGDropDownControl d = openDrop;
                openDrop = null;
                d.OnHide();
                if (d.CommitOnHide) CommitDrop(d);
                editing = null;
            };
            openDrop = dd;
            dd.OnShow();
            popup.Show(this, new Point(b.Left, b.Bottom));
            ctl.Focus();
        }

        void CommitDrop(IiGDropDownControl d)
        {
            iGCell c = editing;
            if (c == null || c.Row.Grid != this) return;
            object item = d.SelectedItem;
            object value = d.GetItemValue(item);
            Commit(c, Convert.ToString(item, CultureInfo.CurrentCulture), value);
        }

        /// <summary>Closes the open drop-down; with commit, the item it holds becomes the cell's value.</summary>
        public void CloseDropDown(bool commit)
        {
            IiGDropDownControl d = openDrop;
            if (d == null) return;
            if (commit && !d.CommitOnHide) CommitDrop(d);
            popup.Close();
            editing = null;
        }
        #endregion

        #region layout and hit testing
        internal void Relayout()
        {
            laidOut = false;
            if (updating == 0) Invalidate();
        }

        internal void ColRemoved(iGCol c)
        {
            if (cur != null && (c == null || cur.Col == c)) cur = null;
            selCells.RemoveWhere(x => x.Col == null || x.Col.Grid != this);
            Relayout();
        }
        internal void RowRemoved(iGRow r)
        {
            if (editing != null && (r == null || editing.Row == r)) CloseEditor();
            if (cur != null && (r == null || cur.Row == r)) cur = null;
            selCells.RemoveWhere(x => x.Row.Grid != this);
            Relayout();
        }

        void Layout2()
        {
            if (laidOut) return;
            laidOut = true;
            shown.Clear();
            tops.Clear();
            int y = 0;
            int hiddenBelow = int.MaxValue;
            foreach (iGRow r in Rows)
            {
                if (r.Level > hiddenBelow) continue;
                hiddenBelow = int.MaxValue;
                if (!r.Visible) continue;
                shown.Add(r);
                tops.Add(y);
                y += r.Height;
                if (!r.Expanded && (r.TreeButton == iGTreeButtonState.Visible || r.Type == iGRowType.AutoGroupRow)) hiddenBelow = r.Level;
            }
            int w = 0;
            foreach (iGCol c in Cols) if (c.Visible) w += c.Width;
            int fullH = ClientSize.Height - (Header.Visible ? Header.Height : 0) - (Footer.Visible ? Footer.Height : 0);
            int fullW = ClientSize.Width - (RowHeader.Visible ? RowHeader.Width : 0);
            bool v = false, h = false;
            for (int pass = 0; pass < 2; pass++)
            {
                v = y > fullH - (h ? hs.Height : 0);
                h = w > fullW - (v ? vs.Width : 0);
            }
            if (ScrollBarSettings.Vertical == iGScrollBarVisibility.Hide) v = false;
            else if (ScrollBarSettings.Vertical == iGScrollBarVisibility.Always) v = true;
            if (vs.Visible != v) vs.Visible = v;
            if (hs.Visible != h) hs.Visible = h;
            Rectangle area = DataArea();
            vs.Maximum = Math.Max(0, y);
            vs.LargeChange = Math.Max(1, area.Height);
            vs.SmallChange = DefaultRow.Height;
            hs.Maximum = Math.Max(0, w);
            hs.LargeChange = Math.Max(1, area.Width);
            if (vs.Value > Math.Max(0, y - area.Height)) vs.Value = Math.Max(0, y - area.Height);
        }

        Rectangle DataArea()
        {
            int top = Header.Visible ? Header.Height : 0;
            int left = RowHeader.Visible ? RowHeader.Width : 0;
            int right = vs.Visible ? vs.Width : 0;
            int bottom = (hs.Visible ? hs.Height : 0) + (Footer.Visible ? Footer.Height : 0);
            return new Rectangle(left, top, Math.Max(0, ClientSize.Width - left - right), Math.Max(0, ClientSize.Height - top - bottom));
        }

        internal bool IsShown(iGRow row) { Layout2(); return shown.Contains(row); }

        internal Rectangle HeaderBounds(iGCol col)
        {
            if (!Header.Visible || !col.Visible) return Rectangle.Empty;
            Rectangle a = DataArea();
            return new Rectangle(a.Left + ColLeft(col) - hs.Value, 0, col.Width, Header.Height);
        }

        internal int ColLeft(iGCol col)
        {
            int x = 0;
            foreach (iGCol c in Cols.InOrder()) { if (c == col) return x; if (c.Visible) x += c.Width; }
            return x;
        }

        internal int ColX(iGCol col) { return DataArea().Left + ColLeft(col) - hs.Value; }

        internal int RowY(iGRow row)
        {
            Layout2();
            int i = shown.IndexOf(row);
            return i < 0 ? 0 : DataArea().Top + tops[i] - vs.Value;
        }

        internal Rectangle CellBounds(iGRow row, iGCol col)
        {
            Layout2();
            int i = shown.IndexOf(row);
            if (i < 0 || col == null || !col.Visible) return Rectangle.Empty;
            Rectangle a = DataArea();
            return new Rectangle(a.Left + ColLeft(col) - hs.Value, a.Top + tops[i] - vs.Value, col.Width, row.Height);
        }

        void EnsureVisible(iGRow row)
        {
            Layout2();
            int i = shown.IndexOf(row);
            if (i < 0) return;
            Rectangle a = DataArea();
            if (tops[i] < vs.Value) vs.Value = tops[i];
            else if (tops[i] + row.Height > vs.Value + a.Height) vs.Value = Math.Min(vs.Maximum, tops[i] + row.Height - a.Height);
            Invalidate();
        }

        internal int RowAt(Point p)
        {
            Layout2();
            Rectangle a = DataArea();
            if (!a.Contains(p)) return -1;
            int y = p.Y - a.Top + vs.Value;
            for (int i = 0; i < shown.Count; i++) if (y >= tops[i] && y < tops[i] + shown[i].Height) return shown[i].Index;
            return -1;
        }

        iGCol ColAt(int x)
        {
            Rectangle a = DataArea();
            int cx = x - a.Left + hs.Value;
            int left = 0;
            foreach (iGCol c in Cols.InOrder())
            {
                if (!c.Visible) continue;
                if (cx >= left && cx < left + c.Width) return c;
                left += c.Width;
            }
            return null;
        }

        iGCell CellAt(Point p)
        {
            int r = RowAt(p);
            iGCol c = ColAt(p.X);
            return r < 0 || c == null ? null : Rows[r].Cell(c);
        }
        #endregion

        #region painting
        protected override void OnPaint(PaintEventArgs e)
        {
            Layout2();
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Rectangle a = DataArea();
            List<iGCol> cols = Cols.InOrder().FindAll(c => c.Visible);
            using (Pen line = new Pen(GridLines.Horizontal.Color))
            {
                g.SetClip(a);
                for (int i = 0; i < shown.Count; i++)
                {
                    int y = a.Top + tops[i] - vs.Value;
                    iGRow r = shown[i];
                    if (y + r.Height < a.Top) continue;
                    if (y > a.Bottom) break;
                    if (r.Type != iGRowType.Normal || (RowTextVisible && r.RowTextCell.Value != null && cols.Count == 0))
                    {
                        Rectangle rb = new Rectangle(a.Left, y, a.Width, r.Height);
                        for (int k = 0; k < RowTextStartColNear && k < cols.Count; k++) { rb.X += cols[k].Width; rb.Width -= cols[k].Width; }
                        PaintRowText(g, r, rb);
                        continue;
                    }
                    int x = a.Left - hs.Value;
                    foreach (iGCol c in cols)
                    {
                        Rectangle cb = new Rectangle(x, y, c.Width, r.Height);
                        if (cb.Right >= a.Left && cb.Left <= a.Right) PaintCell(g, r.Cell(c), cb);
                        if (GridLines.Mode == iGGridLinesMode.Both || GridLines.Mode == iGGridLinesMode.Vertical || GridLines.Mode == iGGridLinesMode.ExtendToClientArea) g.DrawLine(line, cb.Right - 1, cb.Top, cb.Right - 1, cb.Bottom - 1);
                        x += c.Width;
                    }
                    if (GridLines.Mode != iGGridLinesMode.None && GridLines.Mode != iGGridLinesMode.Vertical) g.DrawLine(line, a.Left, y + r.Height - 1, x, y + r.Height - 1);
                }
                g.ResetClip();
            }
            if (Header.Visible) PaintHeader(g, cols, a);
            if (Footer.Visible) PaintFooter(g, cols, a);
            if (RowHeader.Visible) PaintRowHeader(g, a);
            if (BorderStyle != iGBorderStyle.None) ControlPaint.DrawBorder3D(g, ClientRectangle, BorderStyle == iGBorderStyle.Flat || BorderStyle == iGBorderStyle.FixedSingle ? Border3DStyle.Flat : Border3DStyle.SunkenOuter);
            base.OnPaint(e);
        }

        void PaintHeader(Graphics g, List<iGCol> cols, Rectangle a)
        {
            Rectangle hb = new Rectangle(a.Left, 0, a.Width, Header.Height);
            g.SetClip(hb);
            int x = a.Left - hs.Value;
            foreach (iGCol c in cols)
            {
                Rectangle cb = new Rectangle(x, 0, c.Width, Header.Height);
                if (Paints(iGControlPaintFunctions.DrawHeader)) controlPaint.DrawHeader(g, cb.X, cb.Y, cb.Width, cb.Height, iGHeaderPart.Header, iGControlState.Normal, RightToLeft == RightToLeft.Yes);
                else
                {
                    using (Brush b = new SolidBrush(c.ColHdrStyle.BackColor.IsEmpty ? Header.BackColor : c.ColHdrStyle.BackColor)) g.FillRectangle(b, cb);
                    ControlPaint.DrawBorder3D(g, cb, Border3DStyle.RaisedInner);
                }
                string t = Convert.ToString(c.Text, CultureInfo.CurrentCulture);
                if (c.SortOrder != iGSortOrder.NotSet) t += c.SortOrder == iGSortOrder.Ascending ? " \u25B2" : " \u25BC";
                DrawText(g, t, c.ColHdrStyle.Font ?? Header.Font ?? Font, c.ColHdrStyle.ForeColor.IsEmpty ? Header.ForeColor : c.ColHdrStyle.ForeColor, cb, c.ColHdrStyle.ContentAlignment == iGContentAlignment.NotSet ? iGContentAlignment.MiddleCenter : c.ColHdrStyle.ContentAlignment);
                x += c.Width;
            }
            g.ResetClip();
        }

        void PaintFooter(Graphics g, List<iGCol> cols, Rectangle a)
        {
            Rectangle fb = new Rectangle(a.Left, a.Bottom, a.Width, Footer.Height);
            g.SetClip(fb);
            using (Brush b = new SolidBrush(Footer.BackColor)) g.FillRectangle(b, fb);
            int x = a.Left - hs.Value;
            foreach (iGCol c in cols)
            {
                Rectangle cb = new Rectangle(x, fb.Top, c.Width, fb.Height);
                iGFooterCell fc;
                if (Footer.Cells.cells.TryGetValue(c, out fc))
                    DrawText(g, fc.Text, Footer.Font ?? Font, ForeColor, cb, fc.TextAlign == iGContentAlignment.NotSet ? iGContentAlignment.MiddleRight : fc.TextAlign);
                g.DrawLine(SystemPens.ControlDark, cb.Right - 1, cb.Top, cb.Right - 1, cb.Bottom);
                x += c.Width;
            }
            g.ResetClip();
        }

        void PaintRowHeader(Graphics g, Rectangle a)
        {
            g.SetClip(new Rectangle(0, a.Top, RowHeader.Width, a.Height));
            for (int i = 0; i < shown.Count; i++)
            {
                Rectangle rb = new Rectangle(0, a.Top + tops[i] - vs.Value, RowHeader.Width, shown[i].Height);
                using (Brush b = new SolidBrush(RowHeader.BackColor)) g.FillRectangle(b, rb);
                ControlPaint.DrawBorder3D(g, rb, Border3DStyle.RaisedInner);
                if (CurCell != null && CurCell.Row == shown[i]) DrawText(g, "\u25BA", Font, ForeColor, rb, iGContentAlignment.MiddleCenter);
            }
            g.ResetClip();
        }

        void PaintRowText(Graphics g, iGRow r, Rectangle rb)
        {
            iGCell c = r.RowTextCell;
            Color back = !c.BackColor.IsEmpty ? c.BackColor : c.EffectiveStyle(s => s.BackColor);
            if (back.IsEmpty) back = SystemColors.ControlLight;
            if (r.selected || (CurCell != null && CurCell.Row == r)) back = SelRowsBackColor;
            using (Brush b = new SolidBrush(back)) g.FillRectangle(b, rb);
            rb.X += r.Level * 16;
            string sign = r.Expanded ? "\u2212 " : "+ ";
            Color fore = !c.ForeColor.IsEmpty ? c.ForeColor : c.EffectiveStyle(s => s.ForeColor);
            DrawText(g, sign + c.Text, c.Font ?? c.EffectiveStyle(s => s.Font) ?? Font, fore.IsEmpty ? ForeColor : fore, rb, iGContentAlignment.MiddleLeft);
        }

        void PaintCell(Graphics g, iGCell c, Rectangle cb)
        {
            iGRow r = c.Row;
            Color back = !c.BackColor.IsEmpty ? c.BackColor : !r.BackColor.IsEmpty ? r.BackColor : c.EffectiveStyle(s => s.BackColor);
            if (back.IsEmpty) back = r.Index % 2 == 0 ? BackColorEvenRows : BackColorOddRows;
            Color fore = !c.ForeColor.IsEmpty ? c.ForeColor : !r.ForeColor.IsEmpty ? r.ForeColor : c.EffectiveStyle(s => s.ForeColor);
            if (CellDynamicFormatting != null)
            {
                iGCellDynamicFormattingEventArgs f = new iGCellDynamicFormattingEventArgs(c.RowIndex, c.ColIndex, back, fore);
                CellDynamicFormatting(this, f);
                back = f.BackColor;
                fore = f.ForeColor;
            }
            bool sel = IsCellSelected(c);
            if (sel) { back = Focused || editing != null ? SelCellsBackColor : SystemColors.ControlDark; fore = SelCellsForeColor; }
            if (!back.IsEmpty) using (Brush b = new SolidBrush(back)) g.FillRectangle(b, cb);
            if (fore.IsEmpty) fore = c.IsReadOnly && c.EffectiveStyle(s => s.Enabled) == iGBool.False ? SystemColors.GrayText : ForeColor;
            Rectangle tb = cb;
            if (TreeCol != null && c.Col == TreeCol)
            {
                int indent = r.Level * 16;
                Rectangle btn = new Rectangle(cb.Left + indent + 3, cb.Top + (cb.Height - 9) / 2, 9, 9);
                if (r.TreeButton == iGTreeButtonState.Visible || r.TreeButton == iGTreeButtonState.Expanded)
                {
                    g.DrawRectangle(SystemPens.ControlDark, btn);
                    g.DrawLine(SystemPens.ControlText, btn.Left + 2, btn.Top + 4, btn.Right - 2, btn.Top + 4);
                    if (!r.Expanded) g.DrawLine(SystemPens.ControlText, btn.Left + 4, btn.Top + 2, btn.Left + 4, btn.Bottom - 2);
                }
                tb = new Rectangle(cb.Left + indent + 14, cb.Top, Math.Max(0, cb.Width - indent - 14), cb.Height);
            }
            ImageList il = c.ImageList ?? c.EffectiveStyle(s => s.ImageList) ?? ImageList;
            int img = c.ImageIndex >= 0 ? c.ImageIndex : c.Col.DefaultCellImageIndex;
            if (il != null && img >= 0 && img < il.Images.Count)
            {
                g.DrawImage(il.Images[img], tb.Left + 1, tb.Top + (tb.Height - il.ImageSize.Height) / 2);
                tb = new Rectangle(tb.Left + il.ImageSize.Width + 2, tb.Top, Math.Max(0, tb.Width - il.ImageSize.Width - 2), tb.Height);
            }
            iGCellTypeFlags flags = c.Flags;
            if ((flags & iGCellTypeFlags.HasEllipsisButton) != 0 || c.DropDown != null)
            {
                Rectangle eb = new Rectangle(tb.Right - 16, tb.Top + 1, 15, tb.Height - 3);
                if (c.DropDown != null) ControlPaint.DrawComboButton(g, eb, ButtonState.Normal);
                else { ControlPaint.DrawButton(g, eb, ButtonState.Normal); DrawText(g, "...", Font, SystemColors.ControlText, eb, iGContentAlignment.MiddleCenter); }
                tb.Width -= 16;
            }
            if (c.CellType == iGCellType.Check)
            {
                object v = c.Value;
                bool on = v is bool ? (bool)v : v != null && !(v is DBNull) && Convert.ToString(v) == "1";
                Rectangle box = new Rectangle(tb.Left + (tb.Width - 13) / 2, tb.Top + (tb.Height - 13) / 2, 13, 13);
                if (Paints(iGControlPaintFunctions.DrawCheckBox)) controlPaint.DrawCheckBox(g, box.X, box.Y, box.Width, box.Height, on ? CheckState.Checked : CheckState.Unchecked, c.IsReadOnly ? iGControlState.Disabled : iGControlState.Normal);
                else ControlPaint.DrawCheckBox(g, box, (on ? ButtonState.Checked : ButtonState.Normal) | (c.IsReadOnly ? ButtonState.Inactive : ButtonState.Normal));
                return;
            }
            iGContentAlignment al = c.TextAlignment != iGContentAlignment.NotSet ? c.TextAlignment : c.EffectiveStyle(s => s.ContentAlignment);
            DrawText(g, c.Text, c.Font ?? r.Font ?? c.EffectiveStyle(s => s.Font) ?? Font, fore, tb, al == iGContentAlignment.NotSet ? iGContentAlignment.MiddleLeft : al);
            if (c == CurCell && FocusRect && Focused) ControlPaint.DrawFocusRectangle(g, cb);
        }

        bool Paints(iGControlPaintFunctions f) { return controlPaint != null && (controlPaint.SupportedFunctions & f) != 0; }

        void DrawText(Graphics g, string text, Font font, Color color, Rectangle r, iGContentAlignment al)
        {
            TextFormatFlags f = TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
            string n = al.ToString();
            f |= n.StartsWith("Top") ? TextFormatFlags.Top : n.StartsWith("Bottom") ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            f |= n.EndsWith("Center") ? TextFormatFlags.HorizontalCenter : n.EndsWith("Right") ? TextFormatFlags.Right : TextFormatFlags.Left;
            if (RightToLeft == RightToLeft.Yes) f |= TextFormatFlags.RightToLeft;
            r.Inflate(-2, 0);
            TextRenderer.DrawText(g, text, font, r, color, f);
        }
        #endregion

        #region mouse and keyboard
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            Layout2();
            if (Header.Visible && e.Y < Header.Height) return;
            iGCell c = CellAt(e.Location);
            if (c == null)
            {
                int ri = RowAt(e.Location);
                if (ri >= 0 && Rows[ri].Type != iGRowType.Normal) Rows[ri].Expanded = !Rows[ri].Expanded;
                return;
            }
            Rectangle b = CellBounds(c.Row, c.Col);
            iGCellMouseDownEventArgs a = new iGCellMouseDownEventArgs(c.RowIndex, c.ColIndex, e.Button, e.Location, b);
            CellMouseDown?.Invoke(this, a);
            if (!a.DoDefault) return;
            if (c.Row.Type != iGRowType.Normal) { c.Row.Expanded = !c.Row.Expanded; return; }
            if (TreeCol == c.Col && e.X < b.Left + c.Row.Level * 16 + 14 && (c.Row.TreeButton == iGTreeButtonState.Visible || c.Row.TreeButton == iGTreeButtonState.Expanded))
            { c.Row.Expanded = !c.Row.Expanded; return; }
            SelectByMouse(c);
            if (e.Button != MouseButtons.Left) return;
            bool hasButton = (c.Flags & iGCellTypeFlags.HasEllipsisButton) != 0;
            if (hasButton && e.X >= b.Right - 17 && (c.Flags & iGCellTypeFlags.DisableEllipsisButton) == 0)
            {
                EllipsisButtonClick?.Invoke(this, new iGEllipsisButtonClickEventArgs(c.RowIndex, c.ColIndex));
                return;
            }
            if (c.CellType == iGCellType.Check || (c.DropDown != null && e.X >= b.Right - 17)) BeginEdit(c, null);
        }

        void SelectByMouse(iGCell c)
        {
            Keys m = ModifierKeys;
            if (SelectionMode != iGSelectionMode.One && (m & Keys.Shift) != 0 && anchorRow >= 0)
            {
                int from = Math.Min(anchorRow, c.RowIndex), to = Math.Max(anchorRow, c.RowIndex);
                cur = null;
                ClearSelection();
                for (int i = from; i <= to; i++) if (Rows[i].Visible) SelectRowOrCell(Rows[i].Cell(c.Col), true);
                cur = c;
                CurCellChanged?.Invoke(this, EventArgs.Empty);
                return;
            }
            if (SelectionMode == iGSelectionMode.MultiSimple || (SelectionMode == iGSelectionMode.MultiExtended && (m & Keys.Control) != 0))
            {
                bool on = !IsCellSelected(c);
                if (c == cur) { SelectRowOrCell(c, on); return; }
                CommitEditCurCell();
                cur = c;
                SelectRowOrCell(c, on);
                anchorRow = c.RowIndex;
                CurCellChanged?.Invoke(this, EventArgs.Empty);
                return;
            }
            anchorRow = c.RowIndex;
            if (c == cur) { ClearSelection(); SelectRowOrCell(c, true); return; }
            CurCell = c;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (Header.Visible && e.Y < Header.Height)
            {
                iGCol col = ColAt(e.X);
                if (col == null) return;
                ColHdrMouseUp?.Invoke(this, new iGColHdrMouseUpEventArgs(col.Index, e.Button, e.Location));
                if (e.Button == MouseButtons.Left && SortByLeftMouseButton && Header.AllowPress && col.SortType != iGSortType.None)
                {
                    iGSortOrder o = col.SortOrder == iGSortOrder.Ascending ? iGSortOrder.Descending : iGSortOrder.Ascending;
                    SortObject.Clear();
                    SortObject.Add(col.Index, o);
                    if (GroupObject.Count > 0) Group(); else Sort();
                }
                return;
            }
            iGCell c = CellAt(e.Location);
            if (c != null) CellMouseUp?.Invoke(this, new iGCellMouseUpEventArgs(c.RowIndex, c.ColIndex, e.Button, e.Location, CellBounds(c.Row, c.Col)));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            iGCell c = Header.Visible && e.Y < Header.Height ? null : CellAt(e.Location);
            if (c != hover)
            {
                if (hover != null && hover.Row.Grid == this && hover.Col != null && hover.Col.Grid == this) CellMouseLeave?.Invoke(this, new iGCellMouseEnterLeaveEventArgs(hover.RowIndex, hover.ColIndex, CellBounds(hover.Row, hover.Col)));
                hover = c;
                if (c != null) CellMouseEnter?.Invoke(this, new iGCellMouseEnterLeaveEventArgs(c.RowIndex, c.ColIndex, CellBounds(c.Row, c.Col)));
            }
            if (c != null) CellMouseMove?.Invoke(this, new iGCellMouseMoveEventArgs(c.RowIndex, c.ColIndex, e.Button, e.Location));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hover != null && hover.Row.Grid == this && hover.Col != null && hover.Col.Grid == this) CellMouseLeave?.Invoke(this, new iGCellMouseEnterLeaveEventArgs(hover.RowIndex, hover.ColIndex, Rectangle.Empty));
            hover = null;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            iGCell c = Header.Visible && e.Y < Header.Height ? null : CellAt(e.Location);
            if (c == null || c.Row.Type != iGRowType.Normal) return;
            CellDoubleClick?.Invoke(this, new iGCellDoubleClickEventArgs(c.RowIndex, c.ColIndex));
            if (c.CellType != iGCellType.Check && c.DropDown == null) BeginEdit(c, null);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!vs.Visible) return;
            int v = vs.Value - e.Delta / 120 * DefaultRow.Height * 3;
            vs.Value = Math.Max(0, Math.Min(Math.Max(0, vs.Maximum - vs.LargeChange + 1), v));
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Enter: return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            Layout2();
            iGCell c = CurCell;
            if (c == null)
            {
                if (shown.Count > 0 && FirstVisibleCol() != null && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)) CurCell = shown[0].Cell(FirstVisibleCol());
                return;
            }
            List<iGCol> cols = Cols.InOrder().FindAll(x => x.Visible);
            int ri = shown.IndexOf(c.Row), ci = cols.IndexOf(c.Col);
            bool rtl = RightToLeft == RightToLeft.Yes;
            switch (e.KeyCode)
            {
                case Keys.Up: if (ri > 0) CurCell = shown[ri - 1].Cell(c.Col); e.Handled = true; break;
                case Keys.Down: if (ri >= 0 && ri < shown.Count - 1) CurCell = shown[ri + 1].Cell(c.Col); e.Handled = true; break;
                case Keys.Left: case Keys.Right:
                    int step = (e.KeyCode == Keys.Right) != rtl ? 1 : -1;
                    if (ci + step >= 0 && ci + step < cols.Count) CurCell = c.Row.Cell(cols[ci + step]);
                    e.Handled = true;
                    break;
                case Keys.F2: BeginEdit(c, null); e.Handled = true; break;
                case Keys.Space: if (c.CellType == iGCellType.Check) { BeginEdit(c, null); e.Handled = true; } break;
                case Keys.F4: if (c.DropDown != null) { BeginEdit(c, null); e.Handled = true; } break;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || CurCell == null) return;
            if (BeginEdit(CurCell, e.KeyChar.ToString())) e.Handled = true;
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); Relayout(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
        #endregion

        internal bool RaiseBeforeRowStateChanged(int row, bool expanded)
        {
            iGBeforeRowStateChangedEventArgs a = new iGBeforeRowStateChangedEventArgs(row, expanded);
            BeforeRowStateChanged?.Invoke(this, a);
            return a.DoDefault;
        }
        internal void RaiseAfterRowStateChanged(int row, bool expanded) { AfterRowStateChanged?.Invoke(this, new iGAfterRowStateChangedEventArgs(row, expanded)); }
    }
}
