// Stand-in for TenTec iGrid.NET (TenTec.Windows.iGridLib): columns, rows, cells, styles and their collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TenTec.Windows.iGridLib
{
    /// <summary>Look of cells: set values win over the row's, the column's and the grid's defaults.</summary>
    public class iGCellStyle
    {
        public iGCellStyle() { }
        public iGCellStyle(bool designTime) { }
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Font Font { get; set; }
        public iGBool ReadOnly { get; set; }
        public iGBool Enabled { get; set; }
        public iGBool Selectable { get; set; }
        public iGCellType Type { get; set; }
        public iGCellTypeFlags TypeFlags { get; set; }
        public iGCellFlags Flags { get; set; }
        public IiGDropDownControl DropDownControl { get; set; }
        public iGContentAlignment ContentAlignment { get; set; }
        public iGContentAlignment TextAlign { get { return ContentAlignment; } set { ContentAlignment = value; } }
        public iGContentAlignment ImageAlign { get; set; }
        public iGTextPosToImage TextPosToImage { get; set; }
        public iGStringFormatFlags TextFormatFlags { get; set; }
        public iGStringTrimming TextTrimming { get; set; }
        public iGCustomDrawFlags CustomDrawFlags { get; set; }
        public string FormatString { get; set; }
        public string ContentFormatString { get { return FormatString; } set { FormatString = value; } }
        public iGStringFormatFlags FormatFlags { get { return TextFormatFlags; } set { TextFormatFlags = value; } }
        public iGStringTrimming Trimming { get { return TextTrimming; } set { TextTrimming = value; } }
        /// <summary>True: one click starts editing.</summary>
        public iGBool SingleClickEdit { get; set; }
        /// <summary>The drop-down of the cells (same as DropDownControl).</summary>
        public IiGDropDownControl ValueList { get { return DropDownControl; } set { DropDownControl = value; } }
        public IFormatProvider FormatProvider { get; set; }
        public Type ValueType { get; set; }
        public ImageList ImageList { get; set; }
        public iGCellStyle Clone() { return (iGCellStyle)MemberwiseClone(); }
    }

    /// <summary>Look of column headers.</summary>
    public class iGColHdrStyle
    {
        public iGColHdrStyle() { }
        public iGColHdrStyle(bool designTime) { }
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Font Font { get; set; }
        public iGContentAlignment ContentAlignment { get; set; }
        public iGContentAlignment TextAlign { get { return ContentAlignment; } set { ContentAlignment = value; } }
        public iGContentAlignment ImageAlign { get; set; }
        public iGTextPosToImage TextPosToImage { get; set; }
        public iGStringFormatFlags TextFormatFlags { get; set; }
        public iGStringFormatFlags FormatFlags { get { return TextFormatFlags; } set { TextFormatFlags = value; } }
        public ImageList ImageList { get; set; }
        public iGColHdrStyle Clone() { return (iGColHdrStyle)MemberwiseClone(); }
        public event EventHandler Disposed;
    }

    /// <summary>Values a new column starts with (the grid's DefaultCol and Cols.Add patterns).</summary>
    public class iGColPattern
    {
        public string Key { get; set; }
        public object Text { get; set; }
        public int Width { get; set; } = 75;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public iGCellStyle CellStyle { get; set; } = new iGCellStyle();
        public iGColHdrStyle ColHdrStyle { get; set; } = new iGColHdrStyle();
        public bool AllowSizing { get; set; } = true;
        public bool AllowMoving { get; set; } = true;
        public iGSortType SortType { get; set; } = iGSortType.ByText;
        /// <summary>False: new columns do nothing when their header is clicked.</summary>
        public bool AllowClickEvent { get; set; } = true;
        /// <summary>False: new columns are not sorted by a header click.</summary>
        public bool AllowUserSort { get; set; } = true;
        // Clipboard, formatting and grid-line switches for new columns; kept, the stand-in's cells copy, format and draw the same.
        public bool AllowCutCopy { get; set; } = true;
        public bool AllowFormatting { get; set; } = true;
        public iGGridLinesMode GridLinesMode { get; set; } = iGGridLinesMode.Both;
    }

    /// <summary>Values a new row starts with (the grid's DefaultRow and Rows.AddRange patterns).</summary>
    public class iGRowPattern
    {
        public string Key { get; set; }
        public int Height { get; set; } = 18;
        public int NormalCellHeight { get { return Height; } set { Height = value; } }
        public bool Visible { get; set; } = true;
        public bool Sortable { get; set; } = true;
        public int Level { get; set; }
        public object Tag { get; set; }
        public iGCellStyle CellStyle { get; set; }
        public iGTreeButtonState TreeButton { get; set; } = iGTreeButtonState.Absent;
        public iGRowType Type { get; set; }
    }

    /// <summary>A cell's stored value and look, as a designer writes it beside a row pattern.</summary>
    public class iGCellPattern
    {
        public object Value { get; set; }
        public iGCellStyle Style { get; set; }
        public object Tag { get; set; }
    }

    public class iGCol
    {
        internal iGrid grid;
        internal int order;
        string key;
        int width;
        bool visible = true;

        internal iGCol(iGrid grid, iGColPattern p)
        {
            this.grid = grid;
            key = p.Key;
            Text = Convert.ToString(p.Text, CultureInfo.CurrentCulture);
            width = p.Width;
            visible = p.Visible;
            Tag = p.Tag;
            CellStyle = p.CellStyle ?? new iGCellStyle();
            ColHdrStyle = p.ColHdrStyle ?? new iGColHdrStyle();
            AllowSizing = p.AllowSizing;
            AllowMoving = p.AllowMoving;
            SortType = p.AllowUserSort ? p.SortType : iGSortType.None;
            AllowClick = p.AllowClickEvent;
            Cells = new iGColCellCollection(this);
        }

        public iGrid Grid { get { return grid; } }
        public int Index { get { return grid == null ? -1 : grid.Cols.IndexOf(this); } }
        public string Key
        {
            get { return key; }
            set { key = value; }
        }
        public string Text { get; set; }
        public int Width
        {
            get { return width; }
            set { width = Math.Max(0, value); grid?.Relayout(); }
        }
        public bool Visible
        {
            get { return visible; }
            set { visible = value; grid?.Relayout(); }
        }
        /// <summary>Position of the column on the screen.</summary>
        public int Order
        {
            get { return order; }
            set { grid?.Cols.Move(this, value); }
        }
        public object Tag { get; set; }
        /// <summary>The column's information object: its Tag.</summary>
        public object ColInformation { get { return Tag; } set { Tag = value; } }
        public object AdditionalParameters { get { return Tag; } set { Tag = value; } }
        public iGCellStyle CellStyle { get; set; }
        public iGColHdrStyle ColHdrStyle { get; set; }
        public bool AllowSizing { get; set; }
        public bool AllowMoving { get; set; }
        public iGSortType SortType { get; set; }
        public iGSortOrder SortOrder { get; set; }
        public object DefaultCellValue { get; set; }
        public int DefaultCellImageIndex { get; set; } = -1;
        public bool IncludeInSelect { get; set; } = true;
        public iGColCellCollection Cells { get; private set; }
        public iGColHdrStyle HdrStyle { get { return ColHdrStyle; } set { ColHdrStyle = value; } }
        public object DefaultValue { get { return DefaultCellValue; } set { DefaultCellValue = value; } }
        public int Position { get { return Order; } set { Order = value; } }
        public string Name { get { return Key; } set { Key = value; } }
        public int Int32Width { get { return Width; } }
        public string Id { get; set; } = "";
        public object UserData { get; set; }
        /// <summary>False makes the column's cells read-only and grey.</summary>
        public bool Enabled
        {
            get { return CellStyle.Enabled != iGBool.False; }
            set { CellStyle.Enabled = value ? iGBool.NotSet : iGBool.False; grid?.Invalidate(); }
        }
        public bool AllowEdit
        {
            get { return CellStyle.ReadOnly != iGBool.True; }
            set { CellStyle.ReadOnly = value ? iGBool.NotSet : iGBool.True; }
        }
        public bool Editable { get { return AllowEdit; } set { AllowEdit = value; } }
        public bool CanEdit { get { return AllowEdit && Enabled && (grid == null || !grid.ReadOnly); } }
        // Switches the code sets on new columns and nothing reads; kept.
        public bool Action { get; set; } = true;
        public bool Remove { get; set; } = true;
        public bool IsVirtual { get; set; }
        public bool Dynamic { get; set; } = true;
        public bool DropDownStyle { get; set; } = true;
        public bool Sortable
        {
            get { return SortType != iGSortType.None; }
            set { SortType = value ? iGSortType.ByText : iGSortType.None; }
        }
        public iGBool AllowSorting
        {
            get { return Sortable ? iGBool.True : iGBool.False; }
            set { Sortable = value != iGBool.False; }
        }
        /// <summary>False: clicking the header does nothing.</summary>
        public bool AllowClick { get; set; } = true;
        public bool NoFocus { get; set; }
        public bool IsRowReadOnly { get; set; }
        public Color BackColor { get { return CellStyle.BackColor; } set { CellStyle.BackColor = value; } }
        /// <summary>Left edge in the grid's scrolled area.</summary>
        public int Left { get { return grid == null ? 0 : grid.ColLeft(this); } }
        /// <summary>Left edge in the grid's client area, after scrolling.</summary>
        public int X { get { return grid == null ? 0 : grid.ColX(this); } }
        /// <summary>Makes the column as wide as its header text and the widest text of its cells.</summary>
        public void AutoWidth()
        {
            if (grid == null) return;
            int w = TextRenderer.MeasureText(Convert.ToString(Text) ?? "", grid.Font).Width;
            foreach (iGRow r in grid.Rows) w = Math.Max(w, TextRenderer.MeasureText(r.Cells[Index].Text, r.Font ?? grid.Font).Width);
            Width = w + 8;
        }
        public iGColHdr ColHdr { get { return new iGColHdr(this); } }
    }

    /// <summary>The header cell of a column.</summary>
    public class iGColHdr
    {
        readonly iGCol col;
        internal iGColHdr(iGCol col) { this.col = col; }
        public int ColIndex { get { return col.Index; } }
        public int RowIndex { get { return 0; } }
        public object Value { get { return col.Text; } set { col.Text = Convert.ToString(value, CultureInfo.CurrentCulture); } }
        public string Text { get { return Convert.ToString(col.Text, CultureInfo.CurrentCulture) ?? ""; } set { col.Text = value; } }
        public Rectangle Bounds { get { return col.grid == null ? Rectangle.Empty : col.grid.HeaderBounds(col); } }
        public int SpanCols { get; set; } = 1;
        public int SpanRows { get; set; } = 1;
        public iGContentAlignment TextAlign { get { return col.ColHdrStyle.ContentAlignment; } set { col.ColHdrStyle.ContentAlignment = value; } }
        public iGContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public iGContentAlignment ImageAlignment { get { return col.ColHdrStyle.ImageAlign; } set { col.ColHdrStyle.ImageAlign = value; } }
        public iGTextPosToImage TextPosToImage { get { return col.ColHdrStyle.TextPosToImage; } set { col.ColHdrStyle.TextPosToImage = value; } }
    }

    public class iGRow
    {
        internal iGrid grid;
        internal readonly Dictionary<iGCol, iGCell> cells = new Dictionary<iGCol, iGCell>();
        internal bool selected;
        bool visible = true;
        bool expanded = true;
        int height;

        internal iGRow(iGrid grid, iGRowPattern p)
        {
            this.grid = grid;
            Key = p.Key;
            height = p.Height;
            visible = p.Visible;
            Sortable = p.Sortable;
            Level = p.Level;
            Tag = p.Tag;
            CellStyle = p.CellStyle ?? new iGCellStyle();
            TreeButton = p.TreeButton;
            Type = p.Type;
            Cells = new iGRowCellCollection(this);
            RowTextCell = new iGCell(this, null);
        }

        public iGrid Grid { get { return grid; } }
        public int Index { get { return grid == null ? -1 : grid.Rows.IndexOf(this); } }
        public string Key { get; set; }
        public object Tag { get; set; }
        public int Height
        {
            get { return height; }
            set { height = Math.Max(1, value); grid?.Relayout(); }
        }
        public bool Visible
        {
            get { return visible; }
            set { visible = value; grid?.Relayout(); }
        }
        public bool Selected
        {
            get { return selected; }
            set { grid?.SetRowSelected(this, value); }
        }
        public int Level { get; set; }
        /// <summary>Whether the rows of the levels below this one show.</summary>
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                if (grid != null && !grid.RaiseBeforeRowStateChanged(Index, value)) return;
                expanded = value;
                if (grid != null) { grid.Relayout(); grid.RaiseAfterRowStateChanged(Index, value); }
            }
        }
        public iGRowType Type { get; set; }
        public iGRowType RowType { get { return Type; } set { Type = value; } }
        public iGTreeButtonState TreeButton { get; set; }
        public bool Sortable { get; set; }
        public iGCellStyle CellStyle { get; set; }
        public iGRowCellCollection Cells { get; private set; }
        /// <summary>The text cell drawn across the whole row (group rows show their text there).</summary>
        public iGCell RowTextCell { get; private set; }
        public iGBool Selectable { get; set; }
        public iGBool ReadOnly { get; set; }
        /// <summary>Top edge in the grid's client area, after scrolling (0 when the row is not shown).</summary>
        public int Y { get { return grid == null ? 0 : grid.RowY(this); } }
        /// <summary>Makes the row as high as the tallest text of its cells.</summary>
        public void AutoHeight()
        {
            if (grid == null) return;
            int h = 0;
            foreach (iGCol c in grid.Cols) if (c.Visible) h = Math.Max(h, TextRenderer.MeasureText(Cells[c].Text, Font ?? grid.Font, new Size(Math.Max(1, c.Width), 0), TextFormatFlags.WordBreak).Height);
            Height = h + 4;
        }
        /// <summary>False greys the row's cells and makes them read-only.</summary>
        public iGBool Enabled { get; set; }
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Font Font { get; set; }
        public object RowData { get; set; }
        public int RowIndex { get { return Index; } }
        public iGCell CellByIndex(int colIndex) { return Cells[colIndex]; }
        public Color CellForeColor { get { return ForeColor; } set { ForeColor = value; grid?.Invalidate(); } }
        public iGContentAlignment TextAlign { get { return RowTextCell.TextAlignment; } set { RowTextCell.TextAlignment = value; } }
        /// <summary>The rows right under this one in the tree (one level deeper, up to the next row of this level).</summary>
        public List<iGRow> ChildRows
        {
            get
            {
                List<iGRow> l = new List<iGRow>();
                if (grid == null) return l;
                for (int i = Index + 1; i < grid.Rows.Count && grid.Rows[i].Level > Level; i++)
                    if (grid.Rows[i].Level == Level + 1) l.Add(grid.Rows[i]);
                return l;
            }
        }

        internal iGCell Cell(iGCol col)
        {
            iGCell c;
            if (!cells.TryGetValue(col, out c))
            {
                c = new iGCell(this, col);
                c.value = col.DefaultCellValue;
                cells[col] = c;
            }
            return c;
        }
    }

    public class iGCell
    {
        internal object value;
        readonly iGRow row;
        readonly iGCol col;

        internal iGCell(iGRow row, iGCol col) { this.row = row; this.col = col; }

        public iGrid Grid { get { return row.grid; } }
        public iGRow Row { get { return row; } }
        /// <summary>The column; null for a row's text cell.</summary>
        public iGCol Col { get { return col; } }
        public int RowIndex { get { return row.Index; } }
        public int ColIndex { get { return col == null ? -1 : col.Index; } }
        public string ColKey { get { return col?.Key; } }
        public string RowKey { get { return row.Key; } }
        public object Value
        {
            get { return value; }
            set { this.value = value; row.grid?.Invalidate(); }
        }
        /// <summary>The text shown in the cell; setting it stores the text as the value.</summary>
        public string Caption { get { return Text; } set { Value = value; } }
        /// <summary>The value as shown: formatted by the effective style's FormatString.</summary>
        public string Text
        {
            get
            {
                if (value == null || value is DBNull) return "";
                string fmt = FormatString ?? EffectiveStyle(s => s.FormatString);
                IFormattable f = value as IFormattable;
                if (!string.IsNullOrEmpty(fmt) && f != null)
                {
                    try
                    {
                        if (fmt.Contains("{")) return string.Format(CultureInfo.CurrentCulture, fmt, value);
                        return f.ToString(fmt, CultureInfo.CurrentCulture);
                    }
                    catch (FormatException) { }
                }
                IiGDropDownControl dd = DropDown;
                if (dd != null)
                {
                    object item = dd.GetItemByValue(value, true);
                    if (item != null && !ReferenceEquals(item, value)) return Convert.ToString(item, CultureInfo.CurrentCulture);
                }
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            set { Value = value; }
        }
        public string ValueText { get { return Text; } set { Value = value; } }
        /// <summary>Read for lookup cells (XtrGridTools.CellValue); nothing at its call sites shows what it adds to the text, so it is the Text.</summary>
        public string TextPlus { get { return Text; } }
        public object Tag { get; set; }
        public object AuxValue { get; set; }
        public iGCellStyle Style { get; set; }
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Font Font { get; set; }
        public int ImageIndex { get; set; } = -1;
        public ImageList ImageList { get; set; }
        public iGContentAlignment ImageAlignment { get; set; }
        public iGContentAlignment TextAlignment { get; set; }
        public iGTextPosToImage TextPosToImage { get; set; }
        public bool Selected
        {
            get { return row.grid != null && row.grid.IsCellSelected(this); }
            set { row.grid?.SetCellSelected(this, value); }
        }
        public iGBool Enabled { get; set; }
        public iGBool ReadOnly { get; set; }
        public iGBool Selectable { get; set; }
        public iGCellTypeFlags TypeFlags { get; set; }
        public IiGDropDownControl DropDownControl { get; set; }
        public Type ValueType { get; set; }
        public iGCol Column { get { return col; } }
        /// <summary>Format of this cell's value (null: the style's).</summary>
        public string FormatString { get; set; }
        public object GetValue() { return value; }
        public iGContentAlignment TextAlign { get { return TextAlignment; } set { TextAlignment = value; } }
        public iGStringFormatFlags FormatFlags { get; set; }
        iGCellType type;
        public iGCellType Type { get { return type != iGCellType.NotSet ? type : EffectiveStyle(s => s.Type); } set { type = value; } }
        /// <summary>Makes this the current cell and starts editing it.</summary>
        public void BeginEdit(bool selectAll) { if (row.grid == null) return; row.grid.CurCell = this; row.grid.RequestEditCurCell(); }
        public Rectangle Bounds { get { return row.grid == null || col == null ? Rectangle.Empty : row.grid.CellBounds(row, col); } }

        /// <summary>Commits the text being typed in this cell, if any.</summary>
        public void EndEdit() { row.grid?.CommitEditCurCell(); }

        internal T EffectiveStyle<T>(Func<iGCellStyle, T> get)
        {
            foreach (iGCellStyle s in Styles())
            {
                if (s == null) continue;
                T v = get(s);
                if (!EqualityComparer<T>.Default.Equals(v, default(T))) return v;
            }
            return default(T);
        }

        IEnumerable<iGCellStyle> Styles()
        {
            yield return Style;
            yield return row.CellStyle;
            if (col != null) yield return col.CellStyle;
            else if (row.grid != null) yield return row.grid.RowTextCol.CellStyle;
            if (row.grid != null) yield return row.grid.DefaultCol.CellStyle;
        }

        internal iGCellType CellType { get { return Type; } }
        internal iGCellTypeFlags Flags { get { return TypeFlags != iGCellTypeFlags.NotSet ? TypeFlags : EffectiveStyle(s => s.TypeFlags); } }
        internal IiGDropDownControl DropDown { get { return DropDownControl ?? EffectiveStyle(s => s.DropDownControl); } }
        internal bool IsReadOnly
        {
            get
            {
                if (ReadOnly != iGBool.NotSet) return ReadOnly == iGBool.True;
                if (row.ReadOnly != iGBool.NotSet) return row.ReadOnly == iGBool.True;
                if (Enabled == iGBool.False || EffectiveStyle(s => s.Enabled) == iGBool.False || row.Enabled == iGBool.False) return true;
                iGBool r = EffectiveStyle(s => s.ReadOnly);
                return r == iGBool.True || (r == iGBool.NotSet && row.grid != null && row.grid.ReadOnly);
            }
        }
    }

    public class iGColCollection : IEnumerable<iGCol>
    {
        readonly iGrid grid;
        readonly List<iGCol> list = new List<iGCol>();
        internal iGColCollection(iGrid grid) { this.grid = grid; }
        /// <summary>The style the cells and headers of every column fall back to (the grid's DefaultCol styles).</summary>
        public iGCellStyle DefaultCellStyle { get { return grid.DefaultCol.CellStyle; } set { grid.DefaultCol.CellStyle = value; grid.Invalidate(); } }
        public iGColHdrStyle DefaultColHdrStyle { get { return grid.DefaultCol.ColHdrStyle; } set { grid.DefaultCol.ColHdrStyle = value; grid.Invalidate(); } }

        /// <summary>The number of columns; setting it adds columns at the end or removes the last ones.</summary>
        public int Count
        {
            get { return list.Count; }
            set { while (list.Count < value) Add(); while (list.Count > Math.Max(0, value)) RemoveAt(list.Count - 1); }
        }
        public iGCol this[int index] { get { return list[index]; } }
        public iGCol this[string key]
        {
            get
            {
                int i = IndexOf(key);
                if (i < 0) throw new ArgumentException("There is no column with the key " + key + ".");
                return list[i];
            }
        }
        public iGCol this[object key] { get { return key is string ? this[(string)key] : this[Convert.ToInt32(key)]; } }

        public iGCol Add() { return Add(new iGColPattern { Width = grid.DefaultCol.Width, CellStyle = null, ColHdrStyle = null }); }
        public iGCol Add(string key) { return Add(key, key); }
        public iGCol Add(string key, object text) { return Add(key, text, grid.DefaultCol.Width); }
        public iGCol Add(string key, object text, int width)
        {
            return Add(new iGColPattern { Key = key, Text = text, Width = width, CellStyle = null, ColHdrStyle = null });
        }
        /// <summary>The column's kind: Default, the only one the code names, is a plain column.</summary>
        public iGCol Add(string key, object text, int width, iGColType type) { return Add(key, text, width); }
        public iGCol Add(iGColPattern pattern)
        {
            if (!string.IsNullOrEmpty(pattern.Key) && IndexOf(pattern.Key) >= 0) throw new ArgumentException("A column with the key " + pattern.Key + " already exists.");
            iGCol c = new iGCol(grid, pattern);
            if (pattern.CellStyle == null) c.CellStyle = new iGCellStyle();
            if (pattern.ColHdrStyle == null) c.ColHdrStyle = new iGColHdrStyle();
            c.order = list.Count;
            list.Add(c);
            grid.Relayout();
            return c;
        }
        public void AddRange(iGColPattern[] patterns) { foreach (iGColPattern p in patterns) Add(p); }
        public iGCol Insert(int index, string key = null, object text = null, int width = -1)
        {
            iGCol c = Add(key, text, width < 0 ? grid.DefaultCol.Width : width);
            list.Remove(c);
            list.Insert(index, c);
            return c;
        }
        public void RemoveAt(int index)
        {
            iGCol c = list[index];
            list.RemoveAt(index);
            foreach (iGRow r in grid.Rows) r.cells.Remove(c);
            foreach (iGCol o in list) if (o.order > c.order) o.order--;
            c.grid = null;
            grid.ColRemoved(c);
        }
        public void Remove(iGCol col) { RemoveAt(list.IndexOf(col)); }
        public void Remove(string key) { RemoveAt(IndexOf(key)); }
        public void RemoveAt(string key) { Remove(key); }
        public void Clear()
        {
            grid.Rows.Clear();
            foreach (iGCol c in list) c.grid = null;
            list.Clear();
            grid.ColRemoved(null);
        }
        public bool KeyExists(string key) { return IndexOf(key) >= 0; }
        public bool Contains(string key) { return KeyExists(key); }
        /// <summary>A key (string) that names a column, or an index (number) within the columns.</summary>
        public bool ContainsKey(object key)
        {
            if (key is string) return KeyExists((string)key);
            int i = Convert.ToInt32(key);
            return i >= 0 && i < list.Count;
        }
        public void RemoveRange(int index, int count) { for (int i = 0; i < count; i++) RemoveAt(index); }
        public int IndexOf(iGCol col) { return list.IndexOf(col); }
        public int IndexOf(string key)
        {
            for (int i = 0; i < list.Count; i++) if (string.Equals(list[i].Key, key, StringComparison.Ordinal)) return i;
            return -1;
        }
        public iGCol FromOrder(int order) { foreach (iGCol c in list) if (c.order == order) return c; return null; }

        /// <summary>Moves a column to another screen position, shifting the ones between.</summary>
        internal void Move(iGCol col, int order)
        {
            order = Math.Max(0, Math.Min(list.Count - 1, order));
            int old = col.order;
            foreach (iGCol c in list)
            {
                if (c == col) continue;
                if (old < order && c.order > old && c.order <= order) c.order--;
                else if (old > order && c.order >= order && c.order < old) c.order++;
            }
            col.order = order;
            grid.Relayout();
        }
        internal List<iGCol> InOrder()
        {
            List<iGCol> l = new List<iGCol>(list);
            l.Sort((a, b) => a.order.CompareTo(b.order));
            return l;
        }

        public IEnumerator<iGCol> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class iGRowCollection : IEnumerable<iGRow>
    {
        readonly iGrid grid;
        internal readonly List<iGRow> list = new List<iGRow>();
        internal iGRowCollection(iGrid grid) { this.grid = grid; }
        /// <summary>The cell style new rows start with (the grid's DefaultRow style).</summary>
        public iGCellStyle DefaultCellStyle { get { return grid.DefaultRow.CellStyle; } set { grid.DefaultRow.CellStyle = value; } }

        /// <summary>The number of rows; setting it adds rows at the end or removes the last ones.</summary>
        public int Count
        {
            get { return list.Count; }
            set { while (list.Count < value) Add(); while (list.Count > Math.Max(0, value)) RemoveAt(list.Count - 1); }
        }
        /// <summary>The rows the grid holds from the top (the stand-in keeps no rows apart): the row count.</summary>
        public int TopValidCount { get { return list.Count; } }
        public iGRow this[int index] { get { return list[index]; } }
        public iGRow this[string key]
        {
            get
            {
                foreach (iGRow r in list) if (r.Key == key) return r;
                throw new ArgumentException("There is no row with the key " + key + ".");
            }
        }

        iGRowPattern Pattern()
        {
            iGRowPattern d = grid.DefaultRow;
            return new iGRowPattern { Height = d.Height, Visible = d.Visible, Sortable = d.Sortable, Level = d.Level, CellStyle = d.CellStyle, TreeButton = d.TreeButton };
        }
        public iGRow Add() { return Insert(list.Count, Pattern()); }
        public iGRow Add(string key) { iGRowPattern p = Pattern(); p.Key = key; return Insert(list.Count, p); }
        public iGRow Add(iGRowPattern pattern) { return Insert(list.Count, pattern); }
        public iGRow Insert(int index) { return Insert(index, Pattern()); }
        public iGRow Insert(int index, iGRowPattern pattern)
        {
            iGRow r = new iGRow(grid, pattern);
            list.Insert(index, r);
            grid.Relayout();
            return r;
        }
        /// <summary>Adds count rows and returns them.</summary>
        public iGRow[] AddRange(int count)
        {
            iGRow[] rows = new iGRow[count];
            for (int i = 0; i < count; i++) rows[i] = Add();
            return rows;
        }
        /// <summary>Adds the rows a designer stored; the cell patterns give the cells' values in column order.</summary>
        public void AddRange(iGRowPattern[] rows, iGCellPattern[] cells)
        {
            int n = grid.Cols.Count, k = 0;
            foreach (iGRowPattern p in rows)
            {
                iGRow r = Add(p);
                for (int c = 0; c < n && cells != null && k < cells.Length; c++, k++)
                {
                    iGCell cell = r.Cell(grid.Cols[c]);
                    cell.value = cells[k].Value;
                    cell.Style = cells[k].Style;
                    cell.Tag = cells[k].Tag;
                }
            }
        }
        public void RemoveAt(int index)
        {
            iGRow r = list[index];
            list.RemoveAt(index);
            grid.RowRemoved(r);
        }
        public void Remove(iGRow row) { RemoveAt(list.IndexOf(row)); }
        public void RemoveRange(int index, int count) { for (int i = 0; i < count; i++) RemoveAt(index); }
        public void Clear()
        {
            List<iGRow> old = new List<iGRow>(list);
            list.Clear();
            foreach (iGRow r in old) r.grid = null;
            grid.RowRemoved(null);
        }
        public bool KeyExists(string key) { foreach (iGRow r in list) if (r.Key == key) return true; return false; }
        /// <summary>The first row shown (visible and not under a collapsed row); null when none.</summary>
        public iGRow FirstVisible { get { return FindVisibleRow(0, true, iGFindVisibleRowMode.Visible); } }
        /// <summary>The first row shown from index on, forwards or backwards; null when none.</summary>
        public iGRow FindVisibleRow(int index, bool forward, iGFindVisibleRowMode mode)
        {
            for (int i = index; i >= 0 && i < list.Count; i += forward ? 1 : -1)
                if (grid.IsShown(list[i])) return list[i];
            return null;
        }
        public int IndexOf(iGRow row) { return list.IndexOf(row); }

        public IEnumerator<iGRow> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>The cells of one row, by column index or key.</summary>
    public class iGRowCellCollection : IEnumerable<iGCell>
    {
        readonly iGRow row;
        internal iGRowCellCollection(iGRow row) { this.row = row; }
        public int Count { get { return row.grid == null ? 0 : row.grid.Cols.Count; } }
        public iGCell this[int colIndex] { get { return row.Cell(row.grid.Cols[colIndex]); } }
        public iGCell this[string colKey] { get { return row.Cell(row.grid.Cols[colKey]); } }
        public iGCell this[iGCol col] { get { return row.Cell(col); } }
        public IEnumerator<iGCell> GetEnumerator() { foreach (iGCol c in row.grid.Cols) yield return row.Cell(c); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The cells of one column, by row index or key.</summary>
    public class iGColCellCollection : IEnumerable<iGCell>
    {
        readonly iGCol col;
        internal iGColCellCollection(iGCol col) { this.col = col; }
        public int Count { get { return col.grid == null ? 0 : col.grid.Rows.Count; } }
        public iGCell this[int rowIndex] { get { return col.grid.Rows[rowIndex].Cell(col); } }
        public iGCell this[string rowKey] { get { return col.grid.Rows[rowKey].Cell(col); } }
        public IEnumerator<iGCell> GetEnumerator() { foreach (iGRow r in col.grid.Rows) yield return r.Cell(col); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>All cells of the grid, by row and column.</summary>
    public class iGCellCollection
    {
        readonly iGrid grid;
        internal iGCellCollection(iGrid grid) { this.grid = grid; }
        public iGCell this[int rowIndex, int colIndex] { get { return grid.Rows[rowIndex].Cell(grid.Cols[colIndex]); } }
        public iGCell this[int rowIndex, string colKey] { get { return grid.Rows[rowIndex].Cell(grid.Cols[colKey]); } }
        public iGCell this[string rowKey, string colKey] { get { return grid.Rows[rowKey].Cell(grid.Cols[colKey]); } }
        public iGCell this[string rowKey, int colIndex] { get { return grid.Rows[rowKey].Cell(grid.Cols[colIndex]); } }
        /// <summary>A flag of one cell by row, column key and kind (010's BillsTools.RecalculateRow clears a cell's Calc flag); nothing at
        /// its call site shows what the flag does, so it is kept nowhere and reads false.</summary>
        public bool this[int rowIndex, string colKey, System.Enum flag] { get { return false; } set { } }
    }

    public class iGSelectedRowsCollection : IEnumerable<iGRow>
    {
        readonly iGrid grid;
        internal iGSelectedRowsCollection(iGrid grid) { this.grid = grid; }
        List<iGRow> Items() { return grid.SelectedRowList(); }
        public int Count { get { return Items().Count; } }
        public iGRow this[int index] { get { return Items()[index]; } }
        public iGRow[] ToArray() { return Items().ToArray(); }
        public IEnumerator<iGRow> GetEnumerator() { return Items().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class iGSelectedCellsCollection : IEnumerable<iGCell>
    {
        readonly iGrid grid;
        internal iGSelectedCellsCollection(iGrid grid) { this.grid = grid; }
        List<iGCell> Items() { return grid.SelectedCellList(); }
        public int Count { get { return Items().Count; } }
        public iGCell this[int index] { get { return Items()[index]; } }
        public IEnumerator<iGCell> GetEnumerator() { return Items().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Sort or group criteria: column indices with an order.</summary>
    public class iGSortObject
    {
        internal readonly List<KeyValuePair<int, iGSortOrder>> items = new List<KeyValuePair<int, iGSortOrder>>();
        internal iGrid grid;
        public int Count { get { return items.Count; } }
        public iGSortItem this[int index] { get { return new iGSortItem(items[index].Key, items[index].Value); } }
        public void Add(int colIndex) { Add(colIndex, iGSortOrder.Ascending); }
        public void Add(int colIndex, iGSortOrder order) { items.Add(new KeyValuePair<int, iGSortOrder>(colIndex, order)); }
        /// <summary>Adds the column of the key (an unknown key throws, as the grid's column lookup does).</summary>
        public void Add(string colKey) { Add(colKey, iGSortOrder.Ascending); }
        public void Add(string colKey, iGSortOrder order) { Add(grid.Cols[colKey].Index, order); }
        public void Clear() { items.Clear(); }
    }

    public class iGIndent
    {
        public iGIndent() { }
        public iGIndent(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }

    public class iGPenStyle
    {
        public iGPenStyle() { }
        public iGPenStyle(Color color, int width, System.Drawing.Drawing2D.DashStyle dashStyle) { Color = color; Width = width; DashStyle = dashStyle; }
        public Color Color { get; set; } = SystemColors.ControlDark;
        public int Width { get; set; } = 1;
        public System.Drawing.Drawing2D.DashStyle DashStyle { get; set; }
    }
}

namespace TenTec.Windows.iGridLib
{
    public class iGSortItem
    {
        internal iGSortItem(int colIndex, iGSortOrder order) { ColIndex = colIndex; SortOrder = order; }
        public int ColIndex { get; private set; }
        public iGSortOrder SortOrder { get; private set; }
    }
}
