/*
 * A tool strip text box for numbers: key presses other than digits, the point and backspace get
 * their character blanked, and whenever focus leaves, the text is rewritten as its EnCoding.Val
 * number. Value reads the text through Val and writes a double's ToString.
 */
using System;
using System.Windows.Forms;

using Dalratra.Controls;
using Dalratra.Classes;

namespace Dalratra.Controls.VSControls
{
    public class ToolStripNumberBox : System.Windows.Forms.ToolStripTextBox
    {
        public ToolStripNumberBox()
        {
            this.LostFocus += Events;
        }

        void Events(object sender, EventArgs e)
        {
            double db = EnCoding.Val(this.Text);
            this.Text = db.ToString();
        }

        // The value is the text's number, so it changes with the text (FrmShowPic listens to it).
        public event EventHandler ValueChanged { add { TextChanged += value; } remove { TextChanged -= value; } }

        public double Value
        {
            get
            {
                return EnCoding.Val(this.Text);
            }
            set
            {
                this.Text = value.ToString();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            switch(e.KeyChar)
            {
                default:
                    // The blanked character reaches the base handler and KeyPress subscribers as
                    // '\0'. There is no minus key, so a negative value comes only from the Value
                    // setter or from text set in code.
                    e.KeyChar = '\0';
                    break;
                case '\b':
                case '.':
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    break;
            }
            base.OnKeyPress(e);
        }
    }
}
