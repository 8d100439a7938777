/*
 * A WinForms panel drawn as a translucent rounded rectangle that works as one selectable tile
 * among its sibling GlassPanels. Paint fills a rounded path, inset 2 pixels from the client area,
 * with the current colour at the current opacity. It then strokes the external and internal
 * borders if they are enabled, and draws Text centred on top. A click calls SelectMe, which resets
 * every GlassPanel under the same parent, switches this one to the selected colour and opacity,
 * and raises ItemSelected. Mouse enter and leave change only the opacity, and only while the panel
 * is not selected.
 */
using System;
using Dalratra.Classes;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.Service.Components
{
    public class GlassPanel : Panel
    {
        private Pen ExternalPen;
        private Pen InternalPen;

        /// <summary>
        /// Changed only by SelectMe and UnSelectMe; the Selected property exposes it read-only.
        /// </summary>
        private bool _Selected;
        public StringAndObjectCollection Properties = new StringAndObjectCollection();
        private StringFormat TextStyle;
        public string Title;

        /// <summary>
        /// While true, the next SetText copies its text into Title and clears this flag, so the
        /// first text shown becomes the prefix that Description puts in front of later values.
        /// </summary>
        public bool AutoSetTitle;
        // Fields
        private int _SelectedOpacity  ;
        /// <summary>
        /// Starts as the private NoOp handler, so it holds at least one delegate and SelectMe can
        /// invoke it without a null check even when nothing has subscribed.
        /// </summary>
        private EventHandler _ItemSelected;
        private int _NormalCaseOpacity ;
        private int _MouseEnterOpacity;

        private Color _SelectedColor  ;
        private Color _NormalCaseColor ;
        /// <summary>
        /// _CurrentColor and _Opacity are the values Paint actually uses; the selected, normal and
        /// mouse-enter fields are what they get switched to.
        /// </summary>
        private Color _CurrentColor;

        private int _Opacity ;
        private bool _ShowInternalBorder;
        private bool _ShowExternalBorder;
        private int _CornerRadius;

        public bool Selected
        {
            get { return _Selected; }
        }

        public GlassPanel()
        {
            _Selected = false;
            Title = "";
            AutoSetTitle = true;
            _SelectedOpacity = 75;
            _NormalCaseOpacity = 10;
            _MouseEnterOpacity = 50;
            _SelectedColor = Color.HotPink;
            _NormalCaseColor = Color.White;
            _CurrentColor = Color.White;
             _Opacity = 25;
            _ShowInternalBorder = false;
            _ShowExternalBorder = false;
            _CornerRadius = 5;

            base.Font = new Font("Tahoma", 14, FontStyle.Bold);
            Properties = new StringAndObjectCollection();

            // Double buffering together with AllPaintingInWmPaint keeps the translucent fill from
            // flickering, and ResizeRedraw repaints the whole control on resize so the rounded
            // path follows the new size.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Opaque, false);
            SetStyle(ControlStyles.EnableNotifyMessage, true);
            // SupportsTransparentBackColor has to be on before BackColor is set to Transparent,
            // because WinForms rejects a transparent back colour on a control without that style.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;

            this.Paint += new PaintEventHandler(GlassPanel_Paint);
            this.MouseClick += new MouseEventHandler(GlassPanel_MouseClick);

            this.MouseEnter += new EventHandler(GlassMouseEnter);
            this.Resize += new EventHandler(Me_Resize);
            Me_Resize(this, EventArgs.Empty);
            this.MouseLeave += new EventHandler(GlassMouseLeave);
            this.TextChanged += new EventHandler(GlassPanel_TextChanged);
            this.VisibleChanged += new EventHandler(GlassPanel_VisibleChanged);
            _ItemSelected = new EventHandler(NoOp);
            TextStyle = new StringFormat();
            TextStyle.Alignment = StringAlignment.Center;
            TextStyle.LineAlignment = StringAlignment.Center;
        }

        private void NoOp(object c, EventArgs e)
        {
        }

        void GlassPanel_VisibleChanged(object c, EventArgs e)
        {
            this.Invalidate();
        }
        
        void GlassPanel_TextChanged(object c, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// The getter returns the whole Text, title included. Example: on a new panel, Description
        /// = "A" finds Title empty, so SetText("A") stores "A" as Title. A later Description = "B"
        /// then yields "A B".
        /// </summary>
        public string Description
        {
            get
            {
                return Text;
            }
            set
            {
                string Txt = "";
                if (Title.Length > 0) Txt = Title + " "; ;
                Txt += value;
                SetText(Txt);
            }
        }

        /// <summary>
        /// Text is always replaced. Title is only overwritten on the first call while AutoSetTitle
        /// is still true.
        /// </summary>
        public void SetText(string Txt)
        {
            if (AutoSetTitle)
            {
                Title = Txt;
                AutoSetTitle = false;
            }

            Text = Txt;
            
            this.Invalidate();
        }

        public System.Drawing.Drawing2D.DashStyle InternalDashStyle
        {
            get
            {
                return InternalPen.DashStyle;
            }
            set
            {
                InternalPen.DashStyle = value;
                this.Invalidate();
            }
        }

        public System.Drawing.Drawing2D.DashStyle ExternalDashStyle
        {
            get
            {
                return ExternalPen.DashStyle;
            }
            set
            {
                ExternalPen.DashStyle = value;
                this.Invalidate();
            }
        }

        public void UnSelectMe()
        {
            _Selected = false;
            // SelectMe calls this for every sibling GlassPanel, the panel being selected included,
            // before reselecting it.
            _Opacity = _NormalCaseOpacity;
            _CurrentColor = _NormalCaseColor;
            Invalidate();
        }

        public int SelectedOpacity
        {
            get
            {
                return _SelectedOpacity;
            }
            set
            {
                // Neither clamped nor repainted here; the value only shows when SelectMe next
                // copies it into _Opacity.
                _SelectedOpacity = value ;
            }
        }
        
        public event EventHandler ItemSelected
        {
            add { _ItemSelected = (EventHandler)System.Delegate.Combine(_ItemSelected, value); }
            remove { _ItemSelected = (EventHandler)System.Delegate.Remove(_ItemSelected, value); }
        }

        public void SelectMe()
        {
            // Every GlassPanel among the parent's controls is reset first, so after this call only
            // this one of them is left selected.
            foreach (Control c in this.Parent.Controls)
                if (c is GlassPanel)
                    ((GlassPanel) c).UnSelectMe();
            
            _Selected = true;
            _Opacity = _SelectedOpacity;
            _CurrentColor = _SelectedColor;
            Invalidate();
            // Subscribers receive this panel as sender and null, not EventArgs.Empty, as the event
            // data.
            _ItemSelected(this, null);
        }

        
        private void GlassMouseEnter(object c, EventArgs e)
        {
            // A selected panel keeps its selected opacity while hovered. Only unselected panels
            // brighten, for example from 10 to 50 with the defaults, and the colour stays as it
            // is.
            if (_Selected) return;
            Opacity = _MouseEnterOpacity;
        }

        
        private void GlassMouseLeave(object c, EventArgs e)
        {
            if (_Selected) return;
            Opacity = _NormalCaseOpacity;
        }

        public int OpacityMouseEnter
        {
            get
            {
                return _MouseEnterOpacity;
            }
            set
            {
                if (value > 255) value = 255;
                if (value < 0) value = 0;
                _MouseEnterOpacity = value;
                Invalidate();
            }
        }

        public int OpacityNormalCase
        {
            get
            {
                return _NormalCaseOpacity;
            }
            set
            {
                if (value > 255) value = 255;
                if (value < 0) value = 0;
                // Also overwrites the opacity being painted now, so the change shows at once
                // whether or not the panel is selected.
                _NormalCaseOpacity = _Opacity = value ;
                Invalidate();
            }
        }
        /// <summary>
        /// New pens are made on every resize, so colours and dash styles set through the border
        /// properties return to these defaults. The constructor runs it once, so the pens exist
        /// before the first resize.
        /// </summary>
        private void Me_Resize(object c, EventArgs e)
        {
            ExternalPen = new Pen(Color.FromArgb(255, 0, 0, 0), 0.5f );
            InternalPen = new Pen(Color.FromArgb(200, 255, 255, 255), 0.5f );
            ExternalPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }

        private void GlassPanel_MouseClick(object c, MouseEventArgs e)
        {
            SelectMe();
        }

        private void GlassPanel_Paint(Object c, PaintEventArgs e)
        {
            // The fill comes first so that the borders and the text are drawn over it and not
            // hidden beneath it.
            GlassPanel_PaintGlass(this, e);
            GlassPanel_PaintText(this, e);
            if (Text.Length > 0)
            {
                SizeF sz = e.Graphics.MeasureString(Text, Font);
                // The text rectangle is centred vertically by hand. With Height 40 and a measured
                // text height of 22 it starts at y 9 and spans the full width, where TextStyle
                // centres the text horizontally.
                e.Graphics.DrawString(Text, Font, new SolidBrush(ForeColor), new RectangleF(0, (Height - sz.Height) / 2, Width, sz.Height), TextStyle);
            }
        }

        public Color SelectGlassColor
        {
            get
            {
                return _SelectedColor;
            }
            set
            {
                _SelectedColor = value ;
                Invalidate();
            }
        }

        public Color NormalGlassColor
        {
            get
            {
                return _NormalCaseColor;
            }
            set
            {
                _NormalCaseColor = value;
                Invalidate();
            }
        }

        private Color GlassColor
        {
            get
            {
                return _CurrentColor;
            }
            set
            {
                _CurrentColor = value ;
                Invalidate();
            }
        }

        public int Opacity
        {
            get
            {
                return _Opacity;
            }
            set
            {
                // Clamped to 0 through 255, the alpha range accepted by Color.FromArgb. For
                // example, 300 is stored as 255 and -5 as 0.
                if (value > 255) value = 255;
                if (value < 0) value = 0;
                _Opacity = value  ;
                Invalidate();
            }
        }

        private void GlassPanel_PaintGlass(object c, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            int alpha = ServicesStaticTools.Check(_Opacity);
            // Only the red, green and blue of the current colour are used; its own alpha is
            // replaced by the opacity value.
            SolidBrush myBrush = new SolidBrush(Color.FromArgb(alpha, GlassColor.R, GlassColor.G, GlassColor.B));
            e.Graphics.FillPath(myBrush, ItemPath);
        }

        public bool InternalBorder
        {
            get
            {
                return _ShowInternalBorder;
            }
            set
            {
                _ShowInternalBorder = value;
                this.Invalidate();
            }
        }

        public bool ExternalBorder
        {
            get
            {
                return _ShowExternalBorder;
            }
            set
            {
                _ShowExternalBorder = value;
                this.Invalidate();
            }
        }

        public Color ExternalColor
        {
            get
            {
                return ExternalPen.Color;
            }
            set
            {
                ExternalPen.Color = value;
                Invalidate();
            }
        }

        public Color InternalColor
        {
            get
            {
                return InternalPen.Color;
            }
            set
            {
                InternalPen.Color = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Despite its name this draws only the borders. The external one follows the same path as
        /// the fill, and the internal one follows a path one pixel further in.
        /// </summary>
        private void GlassPanel_PaintText(object c, PaintEventArgs e)
        {
            if ( _ShowExternalBorder )
                e.Graphics.DrawPath(ExternalPen, ItemPath);
            if ( _ShowInternalBorder)
                e.Graphics.DrawPath(InternalPen, InnerPath);
        }

        private GraphicsPath InnerPath
        {
            get
            {
                // Shrinking by 1 on every side turns the (2, 2) 96 by 36 rectangle into (3, 3) 94
                // by 34, rounded with the same Radius.
                RectangleF R = MyPath;
                R.Inflate(-1, -1);
                return ServicesStaticTools.RoundCorners(R, Radius, Corner.All);
            }
        }

        public int Radius
        {
            get
            {
                return _CornerRadius;
            }
            set
            {
                _CornerRadius = value;
                this.Invalidate();
            }
        }

        private GraphicsPath ItemPath
        {
            get
            {
                // A new path is built on each access, so it always matches the current client size
                // and Radius.
                return ServicesStaticTools.RoundCorners(MyPath, Radius, Corner.All);
            }
        }
        
        private RectangleF MyPath
        {
            get
            {
                // Insets the client area by 2 pixels on each side. A 100 by 40 client area gives a
                // rectangle at (2, 2) sized 96 by 36.
                float i = ClientRectangle.X + 2;
                float j = ClientRectangle.Y + 2;
                float k = ClientRectangle.Width - 4;
                return new RectangleF(i, j, k, ClientRectangle.Height - 4);
            }
        }
    }
}
