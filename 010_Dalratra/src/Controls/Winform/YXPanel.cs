/*
 * Styles the panel: applies the form colour, runs Voids.PrepareForLanguage on each direct child,
 * then sets a fixed single border.
 */
using Dalratra.Classes;

namespace Dalratra.Controls.Winform
{
    public class YXPanel : System.Windows.Forms.Panel
    {
        public void PrepareMe()
        {
            this.BackColor = ProgramProperties.StyleFormColor;
            foreach (System.Windows.Forms.Control C in Controls)
                Voids.PrepareForLanguage(C, this);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }
    }
}
