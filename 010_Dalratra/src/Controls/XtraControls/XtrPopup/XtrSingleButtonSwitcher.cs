/*
 * A bordered label that shows ShortText at a saved size. While the pointer is over it, it shows
 * LongText and widens toward its XtrButtonsSwitcher's width. SetBounds must run first, because
 * CloseMe restores the size that SetBounds records.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.XtraControls.XtrPopup
{
    public class XtrSingleButtonSwitcher: Label
    {
        public string ShortText, LongText;
        int oldw, oldh;
        XtrButtonsSwitcher PP;
        public bool Expanded;

        public XtrSingleButtonSwitcher(XtrButtonsSwitcher MnSwt, string TxS, string TxL)
        {
            ShortText = "";
            LongText = "";
            oldw = 0;
            oldh = 0;
            Expanded = false;

            PP = MnSwt;
            ShortText = TxS;
            LongText = TxL;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.TextAlign = ContentAlignment.MiddleCenter;
        }

        public void SetBounds(int Ix)
        {
            this.BackColor = PP.BackColor;
            
            int c;
            // The width is the switcher's width minus one, split among all of the switcher's child
            // controls, and the height is that width times Ix. For example, a 301-wide switcher
            // with 3 children and Ix = 2 gives 100 by 200.
            this.oldw = c = (PP.Width - 1) / PP.Controls.Count;
            this.Width = c;
            this.oldh = c = (this.oldw * Ix);
            this.Height = c;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.BringToFront();
            Expanded = true;
            OpenMe();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            Expanded = false;
            CloseMe();
        }
        
        public void CloseMe()
        {
            this.Text = ShortText;
            this.BringToFront();
            this.Width = oldw;
            this.Height = oldh;
        }

        public void OpenMe()
        {
            this.Text = LongText;
            // Each step makes the label one pixel wider and one pixel shorter and repaints it. The
            // loop blocks until the width reaches the switcher's width, and the height stops
            // shrinking at zero.
            while (this.Width < PP.Width)
            {
                this.Width = this.Width + 1;
                this.Refresh();
                if (this.Height > 0) this.Height = this.Height - 1;
                this.Refresh();
            }
        }
    }

}
