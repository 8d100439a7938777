/*
 * A transparent flow panel of rounded, labelled boxes in which clicking selects one box at a time.
 * AddBox creates each BoxViewControl with the panel's font, fore color, box size and fill mode,
 * and hooks its mouse-down to OnBoxMouseDown. OnBoxMouseDown clears every selected box and then
 * selects the one that was clicked. Value and the two indexers read boxes back from the panel's
 * Controls collection. BoxViewControl paints itself, caching its text and border rectangles and
 * text brush until its text changes, and draws an orange border when selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Dalratra.Controls.Explorer;

using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class YxBoxFlowLayoutPanel : TrFlowLayoutPanel
    {
        /// <summary>
        /// Both values are copied into each box when it is added, so changing them later does not
        /// alter boxes that already exist.
        /// </summary>
        public bool SingleFillColor;
        public Size BoxSize;
        public string Value
        {
            get
            {
                // Returns the ToString result of the first selected box, or an empty string when
                // no box is selected or the panel has none.
                foreach (Control c in this.Controls)
                    if (c is BoxViewControl)
                        if (((BoxViewControl)c).IsSelected)
                            return c.ToString();
                return "";
            }
        }
        
        public YxBoxFlowLayoutPanel()
        {
            this.SingleFillColor = false;
            this.BoxSize = new Size(125, 125);
        }
        public BoxViewControl AddBox(string BName, string BText)
        {
            BoxViewControl G = new BoxViewControl();
            G.Name = BName;
            G.Text = BText;
            G.Font = this.Font;
            G.Size = BoxSize;
            G.SingleFillColor = SingleFillColor;
            G.ForeColor = this.ForeColor;
            G.MouseDown += new MouseEventHandler(OnBoxMouseDown);
            this.Controls.Add(G);
            return G;
        }

        /// <summary>
        /// Deselects and repaints only the boxes that are currently selected, then selects the
        /// sender; the cast holds because this handler is attached only in AddBox.
        /// </summary>
        private void OnBoxMouseDown(object c, MouseEventArgs e)
        {
            foreach (Control s in this.Controls)
                if (s is BoxViewControl)
                {
                    BoxViewControl n = (BoxViewControl)s;
                    if (n.IsSelected) 
                    {
                        n.IsSelected = false;
                        n.Refresh();
                    }
                }
            ((BoxViewControl)c).IsSelected = true;
            ((BoxViewControl)c).Refresh();
        }
        
        public bool ControlExists(string BName)
        {
            // IndexOfKey matches on the control Name and ignores case.
            return this.Controls.IndexOfKey(BName) > -1;
        }
        public BoxViewControl this[string BName]
        {
            get
            {
                // Returns null when no control has that name.
                return (BoxViewControl)this.Controls[BName];
            }
        }
        public BoxViewControl this[int BIndex]
        {
            get
            {
                return (BoxViewControl)this.Controls[BIndex];
            }
        }

    }

    public class BoxViewControl : Control
    {
        string MyText;
        public bool IsSelected;
        public bool SingleFillColor;
        /// <summary>
        /// Marks whether StrShape, PenShape and PenStr are current; only a text change clears it,
        /// so a later resize or fore color change keeps the values computed at the first paint.
        /// </summary>
        private bool fieldsCalculated;
        private Brush PenStr;
        private StringFormat MyStringFormat;
        private Rectangle StrShape;
        private Rectangle PenShape;

        public Color DefaultColor;
        public Color BoxColor;

        /// <summary>
        /// The first call stores the current text as the base, and later calls append to that base,
        /// not to the previous result: with text Box, AddText(a) gives Box plus a line a, and then
        /// AddText(b) gives Box plus a line b.
        /// </summary>
        public void AddText(string Txt)
        {
            if (Functions.NoText(MyText))
                MyText = this.Text;

            this.Text = MyText + "\r\n" + Txt;
        }
        public BoxViewControl()
        {
            MyText = "";
            IsSelected = false;
            SingleFillColor = false;
            fieldsCalculated = false;
            StrShape = new Rectangle(0, 0, 0, 0);
            PenShape = new Rectangle(0, 0, 0, 0);

            DefaultColor = Color.Transparent;
            BoxColor = Color.Transparent;

            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.Size = new Size(125, 125);

            MyStringFormat = new StringFormat();
            // The text direction follows the program-wide right-to-left setting read when the box
            // is created.
            if (Classes.ProgramProperties.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                MyStringFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
            MyStringFormat.Alignment = StringAlignment.Center;
            MyStringFormat.LineAlignment = StringAlignment.Center;
            this.TextChanged += new EventHandler(ResetFields);
        }

        private void ResetFields(object c, EventArgs e)
        {
            fieldsCalculated = false;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawBox(e.Graphics);
        }
        private void DrawBox(Graphics c)
        {
            // The fill and silver outline use the inner rectangle, and the selection outline uses
            // the outer rectangle with a width of 3.
            MiGraphics.FillRoundRectangleLiner(strshape, c, BoxColor, SingleFillColor ? BoxColor : Color.Transparent, 5);
            MiGraphics.DrawRoundRectangle(strshape, c, Color.Silver, 5);
            c.DrawString(this.Text, this.Font, PenStr, strshape, MyStringFormat);
            if (IsSelected)
            {
                MiGraphics.DrawRoundRectangle(penshape, c, Color.DarkOrange, 5, 3);
            }
        }
        private Rectangle penshape
        {
            get
            {
                if (!fieldsCalculated) RecalcFields();
                return PenShape;
            }
        }
        private Rectangle strshape
        {
            get
            {
                if (!fieldsCalculated) RecalcFields();
                return StrShape;
            }
        }
        private void RecalcFields()
        {
            // The inner rectangle is inset by 5 on the left and 4 at the top, so a default 125 by
            // 125 box gives 115 by 115 at (5,4), and the outer 124 by 124 rectangle keeps its
            // right and bottom edges inside the control.
            StrShape =
                new Rectangle(5, 4, this.Width - 10, this.Height-10);

            PenShape =
                new Rectangle(0, 0, this.Width-1, this.Height-1);

            PenStr = new System.Drawing.SolidBrush(this.ForeColor);

            fieldsCalculated = true;
        }
    }
}
