/*
 * Holds chart rows in a yDataTable and renders them as a line chart into a private bitmap. ReDraw
 * first lays out the two axes from the bitmap size. Draw then replaces the bitmap and paints the
 * axes, one tick and label per column along the bottom, one tick and label per FixedValues entry
 * up the left, and each row as dots joined by segments. soChatLine carries an axis's endpoints
 * with its pen, text brush and font, and derives its bounding box. ToImage returns whatever the
 * last ReDraw produced, so callers must ReDraw after changing data, size or values.
 */
using System.Collections.Generic;
using System.Drawing;
using Dalratra.Classes;
namespace Dalratra.Controls.SpControls.SimpleChart
{
    public class spChartData
    {
        /// <summary>
        /// Length of each tick mark in pixels; also the diameter of each data dot.
        /// </summary>
        public int InfoLineLength = 10;
        System.Drawing.Font _Font = new Font("Arial", 12, FontStyle.Regular);
        public Font Font
        {
            get { return _Font; }
            set
            {
                _Font = value;
                // Rebuilds both axes with the current points so labels use the new font; a null
                // font keeps the previous axis objects.
                if (_Font != null)
                {
                    cl1 = new soChatLine(P1, P2, _Font);
                    cl2 = new soChatLine(P2, P4, _Font);
                }
            }
        }
        public new List<double> FixedValues = new List<double>();
        soChatLine cl1 = null;
        soChatLine cl2 = null;
        Point P1 = new Point(0);
        Point P2 = new Point(0);
        Point P3 = new Point(0);
        Point P4 = new Point(0);
        /// <summary>
        /// The default canvas is 800x600, and each Draw replaces it with a blank bitmap of the same
        /// dimensions.
        /// </summary>
        Image img = new Bitmap(800, 600);
        public Size Size
        {
            get { return img.Size; }
            set
            {
                // Scales the existing picture into a bitmap of the new size; the next ReDraw lays
                // the axes out from these dimensions.
                img = new Bitmap(img, value.Width, value.Height);
            }
        }
        void initLines()
        {
            // Margins are one twentieth of each dimension, capped at 50 pixels, and the right and
            // bottom margins are twice that. For 800x600, top is 30 and left is 40, so the
            // vertical axis runs from (40,30) to (40,540) and the horizontal one from (40,540) to
            // (720,540).
            int left, top; Size S = Size;
            top = S.Height / 20;
            if (top > 50) top = 50;
            S = Size; left = S.Width / 20;
            if (left > 50) left = 50;
            P1 = new Point(left, top);
            S = Size; P2 = new Point(left, S.Height - (top * 2));
            S = Size; P3 = new Point(S.Width - left * 2, top);
            S = Size; P4 = new Point(S.Width - left * 2, S.Height - (top * 2));
            // cl1 is the vertical value axis and cl2 the horizontal column axis; they share P2 as
            // the origin corner.
            cl1 = new soChatLine(P1, P2, _Font);
            cl2 = new soChatLine(P2, P4, _Font);

        }
        public Image ToImage() { return img; }
        Dalratra.Classes.yDataTable _Data = new Dalratra.Classes.yDataTable();
        public Dalratra.Classes.yDataTable Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
        public spChartData()
        {
        }
        public object this[int v_Value, object h_Value]
        {
            // Columns are keyed by the text of h_Value, so an integer key 2 and the string "2"
            // reach the same column.
            get { return _Data[v_Value, h_Value.ToString()]; }
            set { _Data[v_Value, h_Value.ToString()] = value; }
        }

        void initCharts()
        {
            initLines();
        }
        public void ReDraw()
        {
            initCharts();
            Draw();
        }
        void Draw()
        {
            SizeF tmp = default(SizeF);
            // A fresh bitmap on each pass clears the previous drawing.
            img = new Bitmap(img.Width, img.Height);
            Graphics g = Graphics.FromImage(img);
            g.DrawLine(cl1.Pen, cl1.Point1, cl1.Point2);
            g.DrawLine(cl2.Pen, cl2.Point1, cl2.Point2);
            // The spacing between column ticks comes from the axis width and the number of gaps
            // (columns minus one), computed through Functions.Ratio.
            int EntryWidth = (int)Dalratra.Classes.Functions.Ratio(cl2.Width, Data.Cols.Count - 1);
            int EntryLeft = cl2.Left;
            int EntryCount = 0;
            foreach (yDataColumn DataColumn in Data.Cols)
            {
                g.DrawLine(cl2.Pen, new Point(EntryLeft, cl2.Top), new Point(EntryLeft, cl2.Top + InfoLineLength));
                tmp = g.MeasureString(DataColumn.Text, cl2.Font);
                EntryCount = (int)tmp.Width;
                // EntryCount briefly holds the label width, so the text is centred under its tick
                // and placed just below it.
                g.DrawString(DataColumn.Text, cl2.Font, cl2.TextBruch, new PointF(EntryLeft - EntryCount / 2, cl2.Top + InfoLineLength + 1));
                EntryLeft = EntryLeft + EntryWidth;
            }
            EntryWidth = (int)Dalratra.Classes.Functions.Ratio(cl1.Height, FixedValues.Count - 1);
            // EntryLeft is reused as a y position: ticks start at the top of the vertical axis and
            // step downwards.
            EntryLeft = cl1.Top;
            // Walks FixedValues backwards so the last entry sits at the top; with the ascending
            // list SpChartView builds, the largest value is highest.
            for (int i = FixedValues.Count - 1; i > -1; i--)
            {
                double Entry = FixedValues[i];
                g.DrawLine(cl1.Pen, new Point(cl1.Left - InfoLineLength, EntryLeft), new Point(cl1.Left, EntryLeft));
                tmp = g.MeasureString(Entry.ToString(), cl1.Font);
                // The label ends one pixel left of the tick and is vertically centred on it.
                g.DrawString(Entry.ToString(), cl1.Font, cl1.TextBruch, new PointF(cl1.Left - (InfoLineLength + tmp.Width + 1), EntryLeft - tmp.Height / 2));
                EntryLeft = EntryLeft + EntryWidth;
            }
            int ValueWidth = InfoLineLength / 2;
            // EntryCount now becomes the full-scale value: the largest FixedValues entry truncated
            // to int, never below 0.
            EntryCount = 0;
            foreach (double Number in FixedValues)
            {
                double Entry = (double)Number;
                if (EntryCount < Entry) EntryCount = (int)Entry;
            }
            foreach (yDataRow DataRow in _Data.Rows)
            {
                bool Start = false;
                Point Point1 = new Point(0, 0);
                Point Point2 = new Point(0, 0);
                for (int EntryIndex = 0; EntryIndex < _Data.Cols.Count; EntryIndex++)
                {
                    Point1 = Point2;
                    // x spreads the columns evenly from the axis's left edge to its right end. y
                    // rises from the axis bottom by the cell's CInt value relative to the
                    // full-scale value, times the axis height, so a value equal to the largest
                    // fixed value lands on the top of the axis.
                    Point2 = new Point((int)(Dalratra.Classes.Functions.Ratio(EntryIndex, _Data.Cols.Count - 1) * cl2.Width + cl2.Left), (int)(cl1.Height + cl1.Top - Dalratra.Classes.Functions.Ratio(Dalratra.Classes.Functions.CInt(DataRow[(object)EntryIndex]), EntryCount) * cl1.Height));
                    // Each dot has diameter InfoLineLength and is centred on the point by
                    // subtracting half that width.
                    g.FillEllipse(Brushes.Black, Point2.X - ValueWidth, Point2.Y - ValueWidth, InfoLineLength, InfoLineLength);
                    // The first point of each row has no predecessor, so Start skips the segment
                    // once.
                    if (Start)
                        g.DrawLine(cl1.Pen, Point1, Point2);
                    else
                        Start = true;
                }
            }
        }
    }
    public class soChatLine
    {
        public Brush TextBruch;
        public Point Point1, Point2;
        Pen p;
        public Pen Pen { get { return p; } }
        /// <summary>
        /// Top and Left are the smaller coordinates of the two endpoints, and Width and Height are
        /// absolute differences, so endpoint order does not matter.
        /// </summary>
        public int Top { get { return (Point1.Y > Point2.Y) ? Point2.Y : Point1.Y; } }
        public int Left { get { return (Point1.X > Point2.X) ? Point2.X : Point1.X; } }
        public System.Drawing.Color LineColor
        {
            get { return p.Color; }
            set { p.Color = value; }
        }
        public int Width
        {
            get
            {
                int i = Point2.X - Point1.X;
                if (i < 0) i = i * -1;
                return i;
            }
        }
        public int Height
        {
            get
            {
                int i = Point2.Y - Point1.Y;
                if (i < 0) i = i * -1;
                return i;
            }
        }
        public float LineWidth
        {
            get { return Pen.Width; }
            set { p.Width = value; }
        }
        public System.Drawing.Drawing2D.DashStyle DashStyle
        {
            get { return Pen.DashStyle; }
            set { p.DashStyle = value; }
        }
        public System.Drawing.Font Font;
        public soChatLine(System.Drawing.Point _point1, System.Drawing.Point _point2, System.Drawing.Font _fnt)
        {
            TextBruch = Brushes.Black;
            p = null;
            Point1 = _point1; Point2 = _point2;
            // Each line creates its own black pen, so LineColor, LineWidth and DashStyle alter
            // only this line's pen.
            p = new System.Drawing.Pen(Brushes.Black);
            Font = _fnt;
        }
    }
}
