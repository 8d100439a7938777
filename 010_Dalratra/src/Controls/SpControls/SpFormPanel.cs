/*
 * A transparent flow layout panel that puts each added control in its own transparent row panel.
 * When its right-to-left setting turns on, it mirrors the horizontal position and left/right
 * anchors of each direct child. The mirroring runs from the RightToLeftChanged handler only while
 * AutoSetRightToLeft is true, which is the default. ResitRightToLeft can also be called directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.SpControls
{
    public class SpFormPanel : FlowLayoutPanel
    {
        public bool AutoSetRightToLeft;

        public SpFormPanel()
        {
            this.AutoSetRightToLeft = true;
            base.BackColor = Color.Transparent;
            base.RightToLeftChanged += new System.EventHandler(this.OnRightToLeftChanged);
        }


        /// <summary>
        /// The row is 50 pixels narrower than this panel. A control shorter than 1 pixel is given a
        /// height of 21, and the row then takes the control's height.
        /// </summary>
        public void AddControl(Control Cr)
        {
            Dalratra.Controls.Ribbon.EmptyTranparentPanel Pn = new Dalratra.Controls.Ribbon.EmptyTranparentPanel();
            Pn.Width = base.Width - 50;
            Pn.Controls.Add(Cr);
            if (Cr.Height < 1) Cr.Height = 21;
            Pn.Height = Cr.Height;
            this.Controls.Add(Pn);
        }

        private void OnRightToLeftChanged(object sender, EventArgs e)
        {
            // Turning right-to-left off does not mirror the children back.
            if (!(AutoSetRightToLeft)) return;
            if (base.RightToLeft == RightToLeft.Yes)
            {
                ResitRightToLeft();
            }
        }

        public void ResitRightToLeft()
        {
            foreach (Control ctl in this.Controls)
            {
                // Mirrors the left edge within the panel width: with a width of 300, a child at
                // Left 10 with Width 50 moves to 300 - 60 = 240.
                ctl.Left = this.Width - (ctl.Width + ctl.Left);

                // Swaps Left and Right in the five anchor combinations listed. Any other anchor,
                // such as Top|Bottom|Left, is left unchanged.
                if (ctl.Anchor == (AnchorStyles.Top | AnchorStyles.Left)) ctl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                else if (ctl.Anchor == (AnchorStyles.Top | AnchorStyles.Right)) ctl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                else if (ctl.Anchor == (AnchorStyles.Bottom | AnchorStyles.Right)) ctl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                else if (ctl.Anchor == (AnchorStyles.Bottom | AnchorStyles.Left)) ctl.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                else if (ctl.Anchor == (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right)) ctl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            }
        }
    }
}
