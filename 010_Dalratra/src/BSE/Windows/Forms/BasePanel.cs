// A control with a caption bar (text, image, expand icon) that collapses to that bar.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BSE.Windows.Forms
{
    public class BasePanel : ScrollableControl
    {
        private bool expand = true;
        private int expandedHeight;
        private int captionHeight = 25;
        private Font captionFont = new Font("Tahoma", 9F, FontStyle.Bold);
        private Image image;
        private PanelColors panelColors;

        public event EventHandler<EventArgs> ExpandClick;

        public BasePanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public ColorScheme ColorScheme { get; set; }
        public PanelStyle PanelStyle { get; set; }
        public bool ShowExpandIcon { get; set; }
        public bool AllowMinimize { get; set; }
        public string ToolTipTextCloseIcon { get; set; }
        public string ToolTipTextExpandIconPanelExpanded { get; set; }
        public string ToolTipTextExpandIconPanelCollapsed { get; set; }

        public PanelColors PanelColors
        {
            get { return panelColors; }
            set { panelColors = value; Invalidate(); }
        }

        public Font CaptionFont
        {
            get { return captionFont; }
            set { captionFont = value; Invalidate(); }
        }

        public int CaptionHeight
        {
            get { return captionHeight; }
            set { captionHeight = Math.Max(value, Constants.CaptionMinHeight); PerformLayout(); Invalidate(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        /// <summary>Expanded, the panel shows its content; collapsed, only its caption bar.</summary>
        public bool Expand
        {
            get { return expand; }
            set
            {
                if (value == expand) return;
                OnExpandChanging(value);
                if (!value) expandedHeight = Height;
                expand = value;
                if (!value) Height = captionHeight;
                else if (expandedHeight > captionHeight) Height = expandedHeight;
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>Runs before Expand changes to the given state.</summary>
        protected virtual void OnExpandChanging(bool expanding)
        {
        }

        /// <summary>Raises ExpandClick: the caption's expand icon was used or the panel's state was set by the user.</summary>
        protected virtual void OnExpandClick(object sender, EventArgs e)
        {
            ExpandClick?.Invoke(sender, e);
        }

        /// <summary>The colours the caption is drawn with under ColorScheme.Custom.</summary>
        protected virtual CustomColors CaptionColors
        {
            get { return null; }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                return new Rectangle(r.X, r.Y + captionHeight, r.Width, Math.Max(0, r.Height - captionHeight));
            }
        }

        protected Rectangle CaptionRectangle
        {
            get { return new Rectangle(0, 0, Width, captionHeight); }
        }

        private Rectangle ExpandIconRectangle
        {
            get
            {
                int s = Math.Min(16, captionHeight - 4);
                int x = RightToLeft == RightToLeft.Yes ? 4 : Width - s - 4;
                return new Rectangle(x, (captionHeight - s) / 2, s, s);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && ShowExpandIcon && ExpandIconRectangle.Contains(e.Location))
            {
                Expand = !Expand;
                OnExpandClick(this, EventArgs.Empty);
            }
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle caption = CaptionRectangle;
            if (caption.Width <= 0 || caption.Height <= 0) return;
            CustomColors colors = ColorScheme == ColorScheme.Custom ? CaptionColors : null;
            Color begin = colors != null ? colors.CaptionGradientBegin : Caption(KnownColors.PanelCaptionGradientBegin, SystemColors.ControlLightLight);
            Color end = colors != null ? colors.CaptionGradientEnd : Caption(KnownColors.PanelCaptionGradientEnd, SystemColors.ControlDark);
            Color text = colors != null ? colors.CaptionText : Caption(KnownColors.PanelCaptionText, SystemColors.ControlText);
            Color border = colors != null ? colors.BorderColor : Caption(KnownColors.BorderColor, SystemColors.ControlDark);
            Color icon = colors != null ? colors.CaptionExpandIcon : Caption(KnownColors.PanelCaptionExpandIcon, SystemColors.ControlText);
            using (var brush = new LinearGradientBrush(caption, begin, end, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, caption);
            int left = 4;
            if (image != null)
            {
                int h = Math.Min(image.Height, captionHeight - 2);
                e.Graphics.DrawImage(image, new Rectangle(left, (captionHeight - h) / 2, h, h));
                left += h + 4;
            }
            var textRect = new Rectangle(left, 0, Math.Max(0, Width - left - (ShowExpandIcon ? captionHeight : 4)), captionHeight);
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
            if (RightToLeft == RightToLeft.Yes) flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
            TextRenderer.DrawText(e.Graphics, Text, captionFont, textRect, text, flags);
            if (ShowExpandIcon)
            {
                Rectangle r = ExpandIconRectangle;
                Point[] arrow = expand
                    ? new[] { new Point(r.Left + 3, r.Bottom - 5), new Point(r.Right - 3, r.Bottom - 5), new Point(r.Left + r.Width / 2, r.Top + 5) }
                    : new[] { new Point(r.Left + 3, r.Top + 5), new Point(r.Right - 3, r.Top + 5), new Point(r.Left + r.Width / 2, r.Bottom - 5) };
                using (var brush = new SolidBrush(icon))
                    e.Graphics.FillPolygon(brush, arrow);
            }
            using (var pen = new Pen(border))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }

        private Color Caption(KnownColors knownColor, Color fallback)
        {
            Color c = panelColors != null ? panelColors[knownColor] : Color.Empty;
            return c.IsEmpty ? fallback : c;
        }
    }
}
