/*
 * Sets up a Windows Forms drop-down menu that stacks its items vertically, sizes itself to fit
 * them, and uses a 10-point font.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls
{
    public class SpToolStripDropDown : ToolStripDropDown
    {
        public SpToolStripDropDown()
        {
            LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            AutoSize = true;
            Font = new Font(ScaledFonts.SegoeAvantGarde, 10);
        }
    }
}
