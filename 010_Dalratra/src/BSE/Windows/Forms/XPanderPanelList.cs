// A list that stacks its XPanderPanels top to bottom, each collapsed panel as its caption bar and the expanded ones
// sharing the rest, with at most ExpandedCount expanded at once.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BSE.Windows.Forms
{
    public partial class XPanderPanelList : ScrollableControl
    {
        private bool showExpandIcon;
        private PanelStyle panelStyle;
        private PanelColors panelColors;
        private Color gradientBackground = Color.Empty;
        private int expandedCount = 1;

        public XPanderPanelList()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                     ControlStyles.SupportsTransparentBackColor, true);
        }

        public ColorScheme ColorScheme { get; set; }

        public CaptionStyle CaptionStyle { get; set; }

        public bool ShowExpandIcon
        {
            get { return showExpandIcon; }
            set { showExpandIcon = value; foreach (XPanderPanel p in Panels()) p.ShowExpandIcon = value; }
        }

        public PanelStyle PanelStyle
        {
            get { return panelStyle; }
            set { panelStyle = value; foreach (XPanderPanel p in Panels()) p.PanelStyle = value; }
        }

        /// <summary>The colours given to the panels; null leaves each panel its own.</summary>
        public PanelColors PanelColors
        {
            get { return panelColors; }
            set { panelColors = value; if (value != null) foreach (XPanderPanel p in Panels()) p.PanelColors = value; }
        }

        /// <summary>The second colour of the list's background gradient (from BackColor); Color.Empty paints BackColor alone.</summary>
        public Color GradientBackground
        {
            get { return gradientBackground; }
            set { gradientBackground = value; Invalidate(); }
        }

        /// <summary>How many panels may stand expanded at once.</summary>
        public int ExpandedCount
        {
            get { return expandedCount; }
            set { expandedCount = Math.Max(1, value); }
        }

        private IEnumerable<XPanderPanel> Panels()
        {
            foreach (Control c in Controls)
                if (c is XPanderPanel) yield return (XPanderPanel)c;
        }

        internal void OnPanelSizeChanged()
        {
            PerformLayout();
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            XPanderPanel panel = e.Control as XPanderPanel;
            if (panel == null) return;
            panel.ShowExpandIcon = showExpandIcon;
            panel.PanelStyle = panelStyle;
            if (panelColors != null) panel.PanelColors = panelColors;
            panel.PanelExpanding += OnPanelExpanding;
            panel.ExpandClick += OnPanelExpandClick;
            panel.Dock = DockStyle.None;
            OnPanelSizeChanged();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            XPanderPanel panel = e.Control as XPanderPanel;
            if (panel != null)
            {
                panel.PanelExpanding -= OnPanelExpanding;
                panel.ExpandClick -= OnPanelExpandClick;
            }
            base.OnControlRemoved(e);
            OnPanelSizeChanged();
        }

        /// <summary>Collapses the other expanded panels, the earliest first, so that at most ExpandedCount stand expanded.</summary>
        private void OnPanelExpanding(object sender, XPanderStateChangeEventArgs e)
        {
            var others = new List<XPanderPanel>();
            foreach (XPanderPanel p in Panels())
                if (p != sender && p.Expand) others.Add(p);
            for (int i = 0; i < others.Count - (expandedCount - 1); i++)
                others[i].Expand = false;
        }

        private void OnPanelExpandClick(object sender, EventArgs e)
        {
            OnPanelSizeChanged();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var panels = new List<XPanderPanel>();
            foreach (XPanderPanel p in Panels())
                if (p.Visible) panels.Add(p);
            Rectangle area = DisplayRectangle;
            int expanded = 0, captions = 0;
            foreach (XPanderPanel p in panels)
            {
                if (p.Expand) expanded++;
                else captions += p.CaptionHeight;
            }
            int rest = area.Height - captions;
            int y = area.Top;
            foreach (XPanderPanel p in panels)
            {
                int h = p.CaptionHeight;
                if (p.Expand)
                {
                    h = Math.Max(p.CaptionHeight, rest / expanded);
                    rest -= h;
                    expanded--;
                }
                p.SetBounds(area.Left, y, area.Width, h);
                y += h;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (gradientBackground.IsEmpty || ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            using (var brush = new LinearGradientBrush(ClientRectangle, BackColor, gradientBackground, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }
}
