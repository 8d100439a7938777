// Stand-in for the FastColoredTextBox code editor (FastColoredTextBoxNS): a text box with lines and places,
// ranges that find fragments and words, styles that colour ranges, delayed change events, back/forward
// navigation between visited lines and an autocomplete list. Built on a Windows Forms RichTextBox.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public enum Language { Custom, CSharp, VB, HTML, SQL, PHP, JS, En }
    public enum HighlightingRangeType { ChangedRange, VisibleRange, AllTextRange }

    /// <summary>A position: line and character, from zero.</summary>
    public struct Place
    {
        public int iChar;
        public int iLine;
        public Place(int iChar, int iLine) { this.iChar = iChar; this.iLine = iLine; }
        public override string ToString() { return "(" + iChar + "," + iLine + ")"; }
    }

    /// <summary>A line of the text, with when the caret was last on it.</summary>
    public class Line
    {
        public DateTime LastVisit { get; set; }
    }

    /// <summary>How a range is drawn.</summary>
    public abstract class Style
    {
        internal abstract void Apply(RichTextBox box);
    }

    /// <summary>Paints the range's background with a brush's colour.</summary>
    public class MarkerStyle : Style
    {
        public MarkerStyle(Brush backgroundBrush) { BackgroundBrush = backgroundBrush; }
        public Brush BackgroundBrush { get; set; }
        internal override void Apply(RichTextBox box)
        {
            SolidBrush b = BackgroundBrush as SolidBrush;
            if (b != null) box.SelectionBackColor = b.Color.A < 255 ? Blend(b.Color, box.BackColor) : b.Color;
        }
        static Color Blend(Color c, Color back)
        {
            float a = c.A / 255f;
            return Color.FromArgb((int)(c.R * a + back.R * (1 - a)), (int)(c.G * a + back.G * (1 - a)), (int)(c.B * a + back.B * (1 - a)));
        }
    }

    /// <summary>Draws the range's text with a pen's colour (used for comments and blanks).</summary>
    public class InvisibleCharsRenderer : Style
    {
        public InvisibleCharsRenderer(Pen pen) { Pen = pen; }
        public Pen Pen { get; set; }
        internal override void Apply(RichTextBox box) { box.SelectionColor = Pen.Color; }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Range changedRange) { ChangedRange = changedRange; }
        public Range ChangedRange { get; set; }
    }

    /// <summary>A span of the text between two places.</summary>
    public class Range
    {
        readonly FastColoredTextBox tb;
        public Range(FastColoredTextBox tb, Place start, Place end) { this.tb = tb; Start = start; End = end; }
        internal Range(FastColoredTextBox tb, int from, int to) : this(tb, tb.PlaceOf(from), tb.PlaceOf(to)) { }
        public Place Start { get; set; }
        public Place End { get; set; }
        internal int From { get { return Math.Min(tb.IndexOf(Start), tb.IndexOf(End)); } }
        internal int To { get { return Math.Max(tb.IndexOf(Start), tb.IndexOf(End)); } }
        public bool IsEmpty { get { return From == To; } }
        public string Text { get { string t = tb.Text; int f = Math.Min(From, t.Length); return t.Substring(f, Math.Min(To, t.Length) - f); } }

        /// <summary>The run of characters matching the pattern around the range's start.</summary>
        public Range GetFragment(string allowedCharsPattern)
        {
            string t = tb.Text;
            Regex r = new Regex(allowedCharsPattern);
            int a = Math.Min(tb.IndexOf(Start), t.Length), b = a;
            while (a > 0 && r.IsMatch(t[a - 1].ToString())) a--;
            while (b < t.Length && r.IsMatch(t[b].ToString())) b++;
            return new Range(tb, a, b);
        }
        /// <summary>The parts of this range that match the pattern.</summary>
        public IEnumerable<Range> GetRanges(string regexPattern)
        {
            int f = From;
            foreach (Match m in Regex.Matches(Text, regexPattern, RegexOptions.Multiline))
                yield return new Range(tb, f + m.Index, f + m.Index + m.Length);
        }
        public void SetStyle(Style style) { tb.Paint(From, To, style); }
        public void SetStyle(Style style, string regexPattern) { foreach (Range r in GetRanges(regexPattern)) r.SetStyle(style); }
        public void ClearStyle(params Style[] styles) { tb.Paint(From, To, null); }
    }

    public class FastColoredTextBox : UserControl
    {
        readonly RichTextBox box = new RichTextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, AcceptsTab = true, WordWrap = false, DetectUrls = false, Font = new Font(FontFamily.GenericMonospace, 9.75f) };
        readonly Timer textTimer = new Timer(), selTimer = new Timer();
        readonly List<Line> lines = new List<Line>();
        readonly List<Style> styles = new List<Style>();
        int changeFrom = int.MaxValue, changeTo;
        bool painting;

        public FastColoredTextBox()
        {
            Controls.Add(box);
            textTimer.Interval = 100;
            selTimer.Interval = 100;
            textTimer.Tick += (s, e) => { textTimer.Stop(); RaiseTextChangedDelayed(); };
            selTimer.Tick += (s, e) => { selTimer.Stop(); SelectionChangedDelayed?.Invoke(this, EventArgs.Empty); };
            box.TextChanged += (s, e) =>
            {
                if (painting) return;
                int i = box.SelectionStart;
                changeFrom = Math.Min(changeFrom, Math.Max(0, box.GetFirstCharIndexFromLine(box.GetLineFromCharIndex(i))));
                changeTo = box.TextLength;
                OnTextChanged(e);
                textTimer.Stop(); textTimer.Start();
            };
            box.SelectionChanged += (s, e) => { if (painting) return; VisitLine(); selTimer.Stop(); selTimer.Start(); };
            box.KeyDown += (s, e) => OnKeyDown(e);
            box.KeyPress += (s, e) => OnKeyPress(e);
            box.KeyUp += (s, e) => OnKeyUp(e);
            box.MouseMove += (s, e) => OnMouseMove(e);
            box.MouseDown += (s, e) => OnMouseDown(e);
            box.MouseUp += (s, e) => OnMouseUp(e);
            box.MouseClick += (s, e) => OnMouseClick(e);
        }

        public override string Text { get { return box.Text; } set { box.Text = value ?? ""; } }
        public override Font Font { get { return box.Font; } set { box.Font = value; } }
        public bool ReadOnly { get { return box.ReadOnly; } set { box.ReadOnly = value; } }
        public int LeftPadding { get { return box.Margin.Left; } set { box.SelectionIndent = value; } }
        public Language Language { get; set; }
        public HighlightingRangeType HighlightingRangeType { get; set; }
        public Color CurrentLineColor { get; set; } = Color.Transparent;
        public int DelayedEventsInterval { get { return selTimer.Interval; } set { selTimer.Interval = Math.Max(1, value); } }
        public int DelayedTextChangedInterval { get { return textTimer.Interval; } set { textTimer.Interval = Math.Max(1, value); } }
        public event EventHandler<TextChangedEventArgs> TextChangedDelayed;
        public event EventHandler SelectionChangedDelayed;

        public int LinesCount { get { return Math.Max(1, box.Lines.Length); } }
        public Line this[int iLine] { get { while (lines.Count <= iLine) lines.Add(new Line()); return lines[iLine]; } }
        public Range Selection
        {
            get { return new Range(this, box.SelectionStart, box.SelectionStart + box.SelectionLength); }
            set { box.Select(value.From, value.To - value.From); }
        }
        /// <summary>The lines shown in the window.</summary>
        public Range VisibleRange
        {
            get
            {
                int a = box.GetCharIndexFromPosition(new Point(0, 0));
                int b = box.GetCharIndexFromPosition(new Point(box.ClientSize.Width, box.ClientSize.Height));
                return new Range(this, a, Math.Max(a, Math.Min(box.TextLength, b + 1)));
            }
        }
        public Place PointToPlace(Point point) { return PlaceOf(box.GetCharIndexFromPosition(point)); }
        public void AddStyle(Style style) { if (!styles.Contains(style)) styles.Add(style); }
        public void SelectAll() { box.SelectAll(); }
        public new void Select() { box.Select(); }

        /// <summary>Moves the caret to the line visited before the current one; false when there is none.</summary>
        public bool NavigateBackward() { return Navigate(-1); }
        public bool NavigateForward() { return Navigate(1); }
        bool Navigate(int dir)
        {
            int cur = box.GetLineFromCharIndex(box.SelectionStart);
            DateTime now = this[cur].LastVisit;
            int best = -1;
            for (int i = 0; i < LinesCount; i++)
            {
                if (i == cur || this[i].LastVisit == default(DateTime)) continue;
                DateTime v = this[i].LastVisit;
                if (dir < 0 ? v < now && (best < 0 || v > this[best].LastVisit) : v > now && (best < 0 || v < this[best].LastVisit)) best = i;
            }
            if (best < 0) return false;
            box.Select(Math.Max(0, box.GetFirstCharIndexFromLine(best)), 0);
            box.ScrollToCaret();
            return true;
        }

        void VisitLine() { int l = box.GetLineFromCharIndex(box.SelectionStart); if (this[l].LastVisit == default(DateTime)) this[l].LastVisit = DateTime.Now; }

        void RaiseTextChangedDelayed()
        {
            int f = Math.Min(changeFrom, box.TextLength), t = Math.Max(f, Math.Min(changeTo, box.TextLength));
            changeFrom = int.MaxValue; changeTo = 0;
            Range r = HighlightingRangeType == HighlightingRangeType.AllTextRange ? new Range(this, 0, box.TextLength) : HighlightingRangeType == HighlightingRangeType.VisibleRange ? VisibleRange : new Range(this, f, t);
            TextChangedDelayed?.Invoke(this, new TextChangedEventArgs(r));
        }

        internal int IndexOf(Place p)
        {
            if (box.TextLength == 0) return 0;
            int first = box.GetFirstCharIndexFromLine(Math.Max(0, Math.Min(p.iLine, LinesCount - 1)));
            return Math.Max(0, Math.Min(box.TextLength, first + p.iChar));
        }
        internal Place PlaceOf(int index)
        {
            index = Math.Max(0, Math.Min(index, box.TextLength));
            int l = box.GetLineFromCharIndex(index);
            return new Place(index - Math.Max(0, box.GetFirstCharIndexFromLine(l)), l);
        }

        /// <summary>Colours a span with a style, or back to plain with null; the caret stays where it was.</summary>
        internal void Paint(int from, int to, Style style)
        {
            if (to <= from) return;
            painting = true;
            int ss = box.SelectionStart, sl = box.SelectionLength;
            try
            {
                box.Select(from, to - from);
                if (style == null) { box.SelectionColor = box.ForeColor; box.SelectionBackColor = box.BackColor; }
                else style.Apply(box);
                box.Select(ss, sl);
            }
            finally { painting = false; }
        }
    }
}
