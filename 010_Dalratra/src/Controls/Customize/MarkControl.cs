/*
 * A transparent-based marker control that starts at 50 by 50 pixels, redraws itself on every
 * resize, and paints double-buffered inside WM_PAINT only to avoid flicker.
 */
namespace Dalratra.Controls.Customize
{
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MarkControl : TranspCtrl
    {
        public MarkControl()
        {
            InitializeComponent();
            base.ResizeRedraw = true;
            base.SetStyle(ControlStyles.ResizeRedraw, true);
            base.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            base.SetStyle(ControlStyles.DoubleBuffer, true);
            base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            base.Size = new Size(50, 50);
            // The negative location places it just outside the parent's top-left corner, hidden
            // until moved.
            base.Location = new Point(-50, -50);
        }

        // The designer part is not in the tree: its plainest form.
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "MarkControl";
            this.ResumeLayout(false);
        }
    }
}
