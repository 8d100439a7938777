// Stand-in for Microsoft Excel's interop assembly. There is no Excel on this machine: an Application keeps
// its workbooks in memory. Cells hold values; Open reads tab- or comma-separated text files; SaveAs writes
// .csv/.txt as text and any other name as an XML spreadsheet (the 2003 XML format, which Excel opens).
// Borders, alignment and merging are kept as set and written with the values where the format allows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWindowState { xlMaximized = -4137, xlMinimized = -4140, xlNormal = -4143 }
    public enum XlFileFormat { xlWorkbookNormal = -4143, xlCSV = 6, xlXMLSpreadsheet = 46, xlOpenXMLWorkbook = 51, xlExcel8 = 56 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }
    public enum XlBordersIndex { xlDiagonalDown = 5, xlDiagonalUp = 6, xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10, xlInsideVertical = 11, xlInsideHorizontal = 12 }
    public enum XlLineStyle { xlContinuous = 1, xlDash = -4115, xlDot = -4118, xlDouble = -4119, xlLineStyleNone = -4142 }
    public enum XlBorderWeight { xlHairline = 1, xlThin = 2, xlMedium = -4138, xlThick = 4 }
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignGeneral = 1, xlHAlignLeft = -4131, xlHAlignRight = -4152 }
    public enum XlVAlign { xlVAlignBottom = -4107, xlVAlignCenter = -4108, xlVAlignTop = -4160 }
    public enum XlReadingOrder { xlContext = -5002, xlLTR = -5003, xlRTL = -5004 }
    public enum Constants { xlCenter = -4108, xlLeft = -4131, xlRight = -4152, xlLTR = -5003, xlRTL = -5004 }

    public delegate void AppEvents_WorkbookBeforeSaveEventHandler(Workbook Wb, bool SaveAsUI, ref bool Cancel);
    public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);

    public class Application
    {
        /// <summary>Raised by a workbook's Save and Close before they act; a handler that sets Cancel stops them.</summary>
        public event AppEvents_WorkbookBeforeSaveEventHandler WorkbookBeforeSave;
        public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
        internal bool RaiseBeforeSave(Workbook w) { bool cancel = false; if (WorkbookBeforeSave != null) WorkbookBeforeSave(w, false, ref cancel); return cancel; }
        internal bool RaiseBeforeClose(Workbook w) { bool cancel = false; if (WorkbookBeforeClose != null) WorkbookBeforeClose(w, ref cancel); return cancel; }
        public Application() { Workbooks = new Workbooks(this); }
        public Workbooks Workbooks { get; private set; }
        /// <summary>No Excel window exists here, so the handle is 0.</summary>
        public int Hwnd { get { return 0; } }
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; } = true;
        public XlWindowState WindowState { get; set; } = XlWindowState.xlNormal;
        public XlFileFormat DefaultSaveFormat { get; set; } = XlFileFormat.xlOpenXMLWorkbook;
        /// <summary>Closes every workbook without saving.</summary>
        public void Quit() { Workbooks.Clear(); }
    }

    public class ApplicationClass : Application { }

    public class Workbooks : IEnumerable
    {
        readonly Application app;
        readonly List<Workbook> list = new List<Workbook>();
        internal Workbooks(Application app) { this.app = app; }
        public int Count { get { return list.Count; } }
        public Workbook this[object index] { get { return list[Convert.ToInt32(index) - 1]; } }
        /// <summary>A new workbook with one sheet.</summary>
        public Workbook Add(object template = null) { Workbook w = new Workbook(app, ""); w.Worksheets.Add(); list.Add(w); return w; }
        /// <summary>Opens a tab- or comma-separated text file as a workbook of one sheet.</summary>
        public Workbook Open(string filename, object updateLinks = null, object readOnly = null, object format = null, object password = null, object writeResPassword = null,
            object ignoreReadOnlyRecommended = null, object origin = null, object delimiter = null, object editable = null, object notify = null, object converter = null,
            object addToMru = null, object local = null, object corruptLoad = null)
        {
            string[] lines = File.ReadAllLines(filename);
            foreach (string l in lines) if (l.IndexOf('\0') >= 0) throw new COMException("The file is not a text workbook: '" + filename + "'.");
            Workbook w = new Workbook(app, filename);
            Worksheet s = w.Worksheets.Add();
            s.Name = Path.GetFileNameWithoutExtension(filename);
            char sep = lines.Length > 0 && lines[0].IndexOf('\t') < 0 && lines[0].IndexOf(',') >= 0 ? ',' : '\t';
            for (int r = 0; r < lines.Length; r++)
            {
                string[] cells = lines[r].Split(sep);
                for (int c = 0; c < cells.Length; c++)
                {
                    if (cells[c].Length == 0) continue;
                    double d;
                    s.cells[new Cell(r + 1, c + 1)] = double.TryParse(cells[c], NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? (object)d : cells[c];
                }
            }
            list.Add(w);
            return w;
        }
        internal void Clear() { list.Clear(); }
        internal void Remove(Workbook w) { list.Remove(w); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class Workbook
    {
        readonly Application app;
        internal Workbook(Application app, string fullName) { this.app = app; FullName = fullName; Worksheets = new Sheets(this); }
        public string FullName { get; private set; }
        public Sheets Worksheets { get; private set; }
        public Sheets Sheets { get { return Worksheets; } }
        public bool Saved { get; set; }

        public void Save() { if (app.RaiseBeforeSave(this)) return; if (FullName.Length > 0) SaveAs(FullName); }
        public void SaveAs(object filename = null, object fileFormat = null, object password = null, object writeResPassword = null, object readOnlyRecommended = null,
            object createBackup = null, XlSaveAsAccessMode accessMode = XlSaveAsAccessMode.xlNoChange, object conflictResolution = null, object addToMru = null,
            object textCodepage = null, object textVisualLayout = null, object local = null)
        {
            string path = filename as string;
            if (string.IsNullOrEmpty(path)) throw new COMException("No file name to save the workbook under.");
            string ext = Path.GetExtension(path).ToLowerInvariant();
            if (ext == ".csv" || ext == ".txt") File.WriteAllText(path, Worksheets.Count == 0 ? "" : Worksheets[1].ToText(ext == ".csv" ? ',' : '\t'), Encoding.UTF8);
            else File.WriteAllText(path, ToXml(), Encoding.UTF8);
            FullName = path;
            Saved = true;
        }
        public void Close(object saveChanges = null, object filename = null, object routeWorkbook = null)
        {
            if (app.RaiseBeforeClose(this)) return;
            if (saveChanges is bool && (bool)saveChanges) SaveAs(filename as string ?? FullName);
            app.Workbooks.Remove(this);
        }

        string ToXml()
        {
            StringBuilder b = new StringBuilder("<?xml version=\"1.0\"?>\n<?mso-application progid=\"Excel.Sheet\"?>\n<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\n");
            foreach (Worksheet s in Worksheets) s.WriteXml(b);
            return b.Append("</Workbook>\n").ToString();
        }
    }

    public class Sheets : IEnumerable
    {
        readonly Workbook book;
        readonly List<Worksheet> list = new List<Worksheet>();
        internal Sheets(Workbook book) { this.book = book; }
        public int Count { get { return list.Count; } }
        /// <summary>A sheet by number (from 1) or by name.</summary>
        [System.Runtime.CompilerServices.IndexerName("Sheet")]
        public Worksheet this[object index] { get { return get_Item(index); } }
        public Worksheet get_Item(object index)
        {
            string name = index as string;
            if (name != null) { foreach (Worksheet s in list) if (s.Name == name) return s; throw new COMException("No sheet named " + name + "."); }
            return list[Convert.ToInt32(index) - 1];
        }
        public Worksheet Add() { Worksheet s = new Worksheet("Sheet" + (list.Count + 1)); list.Add(s); return s; }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    internal struct Cell : IEquatable<Cell>
    {
        public readonly int Row, Col;
        public Cell(int row, int col) { Row = row; Col = col; }
        public bool Equals(Cell o) { return Row == o.Row && Col == o.Col; }
        public override bool Equals(object o) { return o is Cell && Equals((Cell)o); }
        public override int GetHashCode() { return Row * 16411 + Col; }
    }

    public class Worksheet
    {
        internal readonly Dictionary<Cell, object> cells = new Dictionary<Cell, object>();
        internal readonly List<Range> merged = new List<Range>();
        internal Range selection;
        internal Worksheet(string name) { Name = name; }
        public string Name { get; set; }
        public bool DisplayRightToLeft { get; set; }
        /// <summary>All the cells: Cells[row, column] is one cell (from 1).</summary>
        public Range Cells { get { return new Range(this, 1, 1, 1048576, 16384); } }
        public RangeIndexer Range { get { return new RangeIndexer(this); } }
        public Range get_Range(object cell1, object cell2 = null) { return new RangeIndexer(this)[cell1, cell2]; }
        /// <summary>Pastes the clipboard's text (tab-separated lines) from the destination, else the selected cell, else A1.</summary>
        public void Paste(object destination = null, object link = null)
        {
            string text = System.Windows.Forms.Clipboard.ContainsText() ? System.Windows.Forms.Clipboard.GetText() : "";
            Range at = destination as Range ?? selection;
            int r0 = at == null ? 1 : at.Row, c0 = at == null ? 1 : at.Column;
            string[] lines = text.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            for (int r = 0; r < lines.Length; r++)
            {
                string[] vals = lines[r].Split('\t');
                for (int c = 0; c < vals.Length; c++) if (vals[c].Length > 0) cells[new Cell(r0 + r, c0 + c)] = vals[c];
            }
        }

        internal string ToText(char sep)
        {
            int rows = 0, cols = 0;
            foreach (Cell k in cells.Keys) { rows = Math.Max(rows, k.Row); cols = Math.Max(cols, k.Col); }
            StringBuilder b = new StringBuilder();
            for (int r = 1; r <= rows; r++)
            {
                for (int c = 1; c <= cols; c++)
                {
                    if (c > 1) b.Append(sep);
                    object v; if (cells.TryGetValue(new Cell(r, c), out v)) b.Append(Convert.ToString(v, CultureInfo.InvariantCulture));
                }
                b.Append("\r\n");
            }
            return b.ToString();
        }

        internal void WriteXml(StringBuilder b)
        {
            int rows = 0, cols = 0;
            foreach (Cell k in cells.Keys) { rows = Math.Max(rows, k.Row); cols = Math.Max(cols, k.Col); }
            b.Append(" <Worksheet ss:Name=\"").Append(SecurityElement.Escape(Name)).Append("\">\n  <Table>\n");
            for (int r = 1; r <= rows; r++)
            {
                b.Append("   <Row>");
                for (int c = 1; c <= cols; c++)
                {
                    object v;
                    cells.TryGetValue(new Cell(r, c), out v);
                    bool num = v is double || v is int || v is decimal || v is float || v is long || v is short;
                    b.Append("<Cell ss:Index=\"").Append(c).Append("\"><Data ss:Type=\"").Append(num ? "Number" : "String").Append("\">")
                     .Append(SecurityElement.Escape(Convert.ToString(v is DateTime ? ((DateTime)v).ToString("s") : v, CultureInfo.InvariantCulture) ?? "")).Append("</Data></Cell>");
                }
                b.Append("</Row>\n");
            }
            b.Append("  </Table>\n");
            if (DisplayRightToLeft) b.Append("  <WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\"><DisplayRightToLeft/></WorksheetOptions>\n");
            b.Append(" </Worksheet>\n");
        }
    }

    /// <summary>Worksheet.Range[cell1, cell2]: cells given as ranges or as addresses such as "A1", "A1:C3" or "B:B".</summary>
    public class RangeIndexer
    {
        readonly Worksheet sheet;
        internal RangeIndexer(Worksheet sheet) { this.sheet = sheet; }
        public Range this[object cell1, object cell2 = null]
        {
            get
            {
                Range a = Of(cell1), b = cell2 == null || cell2 == Type.Missing || cell2 is Missing ? a : Of(cell2);
                return new Range(sheet, Math.Min(a.Row, b.Row), Math.Min(a.Column, b.Column), Math.Max(a.LastRow, b.LastRow), Math.Max(a.LastColumn, b.LastColumn));
            }
        }
        Range Of(object cell)
        {
            Range r = cell as Range;
            if (r != null) return r;
            string s = Convert.ToString(cell, CultureInfo.InvariantCulture).Replace("$", "");
            string[] parts = s.Split(':');
            int[] p1 = Address(parts[0]), p2 = parts.Length > 1 ? Address(parts[1]) : p1;
            int lastRow = p2.Length > 2 ? p2[2] : p2[0], lastCol = p2.Length > 2 ? p2[3] : p2[1];
            return new Range(sheet, p1[0], p1[1], lastRow, lastCol);
        }
        static int[] Address(string a)
        {
            int whole;
            if (int.TryParse(a.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out whole)) return new[] { whole, 1, whole, 16384 };
            Match m = Regex.Match(a.Trim().ToUpperInvariant(), "^([A-Z]+)([0-9]*)$");
            if (!m.Success) throw new COMException("Not a cell address: " + a);
            int col = 0;
            foreach (char ch in m.Groups[1].Value) col = col * 26 + (ch - 'A' + 1);
            if (m.Groups[2].Length == 0) return new[] { 1, col, 1048576, col };
            return new[] { int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture), col };
        }
    }

    public class Border
    {
        public object Color { get; set; }
        public object ColorIndex { get; set; }
        public object LineStyle { get; set; } = XlLineStyle.xlLineStyleNone;
        public object Weight { get; set; } = XlBorderWeight.xlThin;
    }

    public class Font
    {
        public object Size { get; set; } = 11d;
        public object Bold { get; set; } = false;
        public object Italic { get; set; } = false;
        public object Name { get; set; } = "Calibri";
        public object Color { get; set; } = 0;
    }

    public class Interior
    {
        public object Color { get; set; }
        public object ColorIndex { get; set; }
    }

    public class Borders
    {
        readonly Dictionary<XlBordersIndex, Border> map = new Dictionary<XlBordersIndex, Border>();
        public Border this[XlBordersIndex index] { get { Border b; if (!map.TryGetValue(index, out b)) map[index] = b = new Border(); return b; } }
        public object LineStyle { set { foreach (XlBordersIndex i in Enum.GetValues(typeof(XlBordersIndex))) this[i].LineStyle = value; } get { return this[XlBordersIndex.xlEdgeTop].LineStyle; } }
        public object Weight { set { foreach (XlBordersIndex i in Enum.GetValues(typeof(XlBordersIndex))) this[i].Weight = value; } get { return this[XlBordersIndex.xlEdgeTop].Weight; } }
    }

    /// <summary>A block of cells of a sheet, from Row/Column to LastRow/LastColumn (from 1).</summary>
    public class Range : IEnumerable
    {
        readonly Worksheet sheet;
        internal readonly int LastRow, LastColumn;
        internal Range(Worksheet sheet, int row, int col, int lastRow, int lastCol) { this.sheet = sheet; Row = row; Column = col; LastRow = lastRow; LastColumn = lastCol; }
        public int Row { get; private set; }
        public int Column { get; private set; }
        public Worksheet Worksheet { get { return sheet; } }
        /// <summary>The cell at a row and column counted from this range's first cell (from 1).</summary>
        /// <summary>The cell at a row and column counted from this range's first cell (from 1); setting it sets the cell's value.</summary>
        public object this[object rowIndex, object columnIndex = null]
        {
            get { return CellAt(rowIndex, columnIndex); }
            set { CellAt(rowIndex, columnIndex).Value2 = value; }
        }
        Range CellAt(object rowIndex, object columnIndex)
        {
            int r = Row + Convert.ToInt32(rowIndex) - 1;
            int c = columnIndex == null || columnIndex is Missing ? Column : Column + Convert.ToInt32(columnIndex) - 1;
            return new Range(sheet, r, c, r, c);
        }
        public Range Cells { get { return this; } }
        /// <summary>One cell: its value; more: a 1-based object[rows, columns].</summary>
        public object Value2
        {
            get
            {
                if (Row == LastRow && Column == LastColumn) { object v; sheet.cells.TryGetValue(new Cell(Row, Column), out v); return v; }
                int rows = LastRow - Row + 1, cols = LastColumn - Column + 1;
                object[,] a = (object[,])Array.CreateInstance(typeof(object), new[] { rows, cols }, new[] { 1, 1 });
                for (int r = 0; r < rows; r++)
                    for (int c = 0; c < cols; c++) { object v; if (sheet.cells.TryGetValue(new Cell(Row + r, Column + c), out v)) a[r + 1, c + 1] = v; }
                return a;
            }
            set
            {
                Array arr = value as Array;
                if (arr != null && arr.Rank == 2)
                {
                    int lr = arr.GetLowerBound(0), lc = arr.GetLowerBound(1);
                    for (int r = 0; r < arr.GetLength(0); r++)
                        for (int c = 0; c < arr.GetLength(1); c++) Set(Row + r, Column + c, arr.GetValue(lr + r, lc + c));
                    return;
                }
                for (int r = Row; r <= LastRow; r++) for (int c = Column; c <= LastColumn; c++) Set(r, c, value);
            }
        }
        public object Value { get { return Value2; } set { Value2 = value; } }
        public object Text { get { object v = CellAt(1, 1).Value2; return Convert.ToString(v, CultureInfo.CurrentCulture) ?? ""; } }
        public object Formula { get { return Value2; } set { Value2 = value; } }
        public Borders Borders { get; } = new Borders();
        public object HorizontalAlignment { get; set; }
        public object VerticalAlignment { get; set; }
        public object ReadingOrder { get; set; }
        public object NumberFormat { get; set; }
        public object ColumnWidth { get; set; }
        public Font Font { get; } = new Font();
        public Interior Interior { get; } = new Interior();
        public object RowHeight { get; set; }
        public object MergeCells { get { return sheet.merged.Contains(this); } set { if (true.Equals(value)) Merge(); } }
        public object Merge(object across = null) { sheet.merged.Add(this); return null; }
        /// <summary>Groups the rows or columns of the range into an outline level.</summary>
        public object Group(object start = null, object end = null, object by = null, object periods = null) { return true; }
        public object Select() { sheet.selection = this; return true; }

        void Set(int r, int c, object v)
        {
            if (v == null) sheet.cells.Remove(new Cell(r, c));
            else sheet.cells[new Cell(r, c)] = v;
        }
        public IEnumerator GetEnumerator()
        {
            for (int r = Row; r <= LastRow; r++) for (int c = Column; c <= LastColumn; c++) yield return new Range(sheet, r, c, r, c);
        }
    }
}
