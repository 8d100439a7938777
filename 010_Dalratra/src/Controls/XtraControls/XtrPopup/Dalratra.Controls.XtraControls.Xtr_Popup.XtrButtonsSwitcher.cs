/*
 * Lays out a grid of NumberSingleButton children. AddItem creates each child with a value, a
 * caption and a grid position. PrepareMe then sizes and places every child from the switcher's
 * current size, so call it after adding items or after a resize.
 */
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Controls.XtraControls.XtrPopup
{
    public class XtrButtonsSwitcher: Control
    {
        Color CLR1, CLR2;

        public XtrButtonsSwitcher()
        {
            CLR1 = Color.Transparent;
            CLR2 = Color.Transparent;
        }

        public void PrepareMe()
        {
            this.BackColor = ProgramProperties.StyleFormColor;
            // The cast in the foreach expects every child control to be a NumberSingleButton.
            foreach(Controls.EnterDataXtra.NumberSingleButton cnt in this.Controls)
            {
                DoMe(cnt);
            }
        }

        private void DoMe(Dalratra.Controls.EnterDataXtra.NumberSingleButton c)
        {
            c.Size = new Size(this.Width / 2 - 1, this.Height / 1 - 1);
            // Each column step is one pixel less than the button width, so neighbouring buttons
            // share a border. For example, a 201-wide switcher gives 99-wide buttons, and X = 1
            // places a button at left 98.
            c.Left = c.Width * c.MyPlace.X - c.MyPlace.X;
            c.Top = c.Height * c.MyPlace.Y - c.MyPlace.Y;
        }

        public Dalratra.Controls.EnterDataXtra.NumberSingleButton AddItem(string Vlu, string Txt, Point Fp)
        {
            Dalratra.Controls.EnterDataXtra.NumberSingleButton c = new Dalratra.Controls.EnterDataXtra.NumberSingleButton();
            c.Font = this.Font;
            c.Text = Txt;
            c.Vlu = Vlu;
            c.MyPlace = Fp;
            c.StyleColor = CLR1;
            c.StyleColor2 = CLR2;
            this.Controls.Add(c);

            return c;
        }
    }
}
