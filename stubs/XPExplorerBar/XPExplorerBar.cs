// Stand-in for the XPExplorerBar library: an Expando is a panel with a caption bar that collapses to the bar
// and expands back to ExpandedHeight when the bar is clicked; a TaskPane stacks Expandos from the top.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XPExplorerBar
{
    public class ExpandoEventArgs : EventArgs
    {
        public ExpandoEventArgs(Expando expando) { Expando = expando; }
        public Expando Expando { get; private set; }
        public bool Expanded { get { return Expando.Expanded; } }
        public bool Collapsed { get { return !Expando.Expanded; } }
    }
    public delegate void ExpandoEventHandler(object sender, ExpandoEventArgs e);

    public class Expando : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { SuspendLayout(); }
        void ISupportInitialize.EndInit() { ResumeLayout(); }
        const int CaptionHeight = 25;
        bool expanded = true;
        int expandedHeight = 100;

        public Expando()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = SystemColors.Window;
            Padding = new Padding(2, CaptionHeight + 2, 2, 2);
        }

        public event ExpandoEventHandler StateChanged;
        public bool Animate { get; set; }
        public bool AutoLayout { get; set; }
        public bool AutoCaptionHeightAdjust { get; set; }
        public bool CheckOnClick { get; set; }
        public int ExpandedHeight
        {
            get { return expandedHeight; }
            set { expandedHeight = value; if (expanded) Height = value; }
        }
        public bool Collapsed { get { return !Expanded; } set { Expanded = !value; } }
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                if (!value) expandedHeight = Height;
                expanded = value;
                Height = value ? expandedHeight : CaptionHeight;
                foreach (Control c in Controls) c.Visible = value;
                Invalidate();
                StateChanged?.Invoke(this, new ExpandoEventArgs(this));
            }
        }
        public void Collapse() { Expanded = false; }
        public void Expand() { Expanded = true; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle bar = new Rectangle(0, 0, Width, CaptionHeight);
            using (System.Drawing.Drawing2D.LinearGradientBrush b = new System.Drawing.Drawing2D.LinearGradientBrush(bar, SystemColors.ControlLightLight, SystemColors.InactiveCaption, 0f))
                e.Graphics.FillRectangle(b, bar);
            bool rtl = RightToLeft == RightToLeft.Yes;
            TextRenderer.DrawText(e.Graphics, Text, new Font(Font, FontStyle.Bold), new Rectangle(6, 0, Width - 30, CaptionHeight), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | (rtl ? TextFormatFlags.Right | TextFormatFlags.RightToLeft : TextFormatFlags.Left));
            string sign = expanded ? "\u25B2" : "\u25BC";
            TextRenderer.DrawText(e.Graphics, sign, Font, new Rectangle(rtl ? 2 : Width - 22, 0, 20, CaptionHeight), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            base.OnPaint(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && e.Y < CaptionHeight) Expanded = !Expanded;
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    }

    public class TaskPane : Panel, ISupportInitialize
    {
        public TaskPane()
        {
            AutoScroll = true;
            BackColor = SystemColors.ControlDark;
            Padding = new Padding(8);
            Expandos = new ExpandoCollection(this);
        }
        void ISupportInitialize.BeginInit() { SuspendLayout(); }
        void ISupportInitialize.EndInit() { ResumeLayout(); }
        public ExpandoCollection Expandos { get; private set; }
        public bool SpecialBackColor { get; set; }

        public class ExpandoCollection : IEnumerable<Expando>
        {
            readonly TaskPane pane;
            internal ExpandoCollection(TaskPane pane) { this.pane = pane; }
            List<Expando> All() { List<Expando> l = new List<Expando>(); foreach (Control c in pane.Controls) if (c is Expando) l.Add((Expando)c); return l; }
            public int Count { get { return All().Count; } }
            public Expando this[int index] { get { return All()[index]; } }
            /// <summary>Adds an Expando under the ones already there.</summary>
            public void Add(Expando expando)
            {
                expando.Dock = DockStyle.Top;
                pane.Controls.Add(expando);
                expando.BringToFront();
            }
            public void AddRange(Expando[] expandos) { foreach (Expando x in expandos) Add(x); }
            public void Remove(Expando expando) { pane.Controls.Remove(expando); }
            public IEnumerator<Expando> GetEnumerator() { return All().GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }
    }
}
