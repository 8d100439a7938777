/*
 * A flow layout panel whose PrepareMe gives it the program's form style color and passes each
 * child control to PrepareForLanguage, with the panel itself as the second argument.
 */
using System.Windows.Forms;

namespace Dalratra.Controls.SpControls
{
    public class SpFlowLayoutPanel : FlowLayoutPanel
    {
        public void PrepareMe()
        {
            base.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
            foreach (Control sp in this.Controls)
            {
                Dalratra.Classes.Voids.PrepareForLanguage(sp, this);
            }
        }
    }
}
