/*
 * A thin 4-pixel control docked to its parent's right edge, coloured by
 * ColorResolver.LookupSetting.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
namespace Dalratra.Forms.InheritsXtra.HTMLPrint
{
    public class SpWebSplitter : Control
    {
        public SpWebSplitter()
        {
            this.Dock = DockStyle.Right;
            this.BackColor = ColorResolver.LookupSetting();
            this.Width = 4;
        }
    }
}
