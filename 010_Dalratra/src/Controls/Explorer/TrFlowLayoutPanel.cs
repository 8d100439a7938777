/*
 * A flow layout panel that allows transparent back colors and starts transparent, so its parent
 * shows through it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.Explorer
{
    public class TrFlowLayoutPanel : FlowLayoutPanel
    {
        public TrFlowLayoutPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }
    }
}
