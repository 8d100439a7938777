/*
 * Holds a single static helper that builds a ControlDesigner from a control and its main control.
 * The new instance is not kept, so any effect comes from its constructor.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Dalratra.Controls.Report.DesignCard
{
    public static class DesignTools
    {
        public static void AddControlToDesign(Control ForControl, Control MainControl)
        {
            ControlDesigner ne = new ControlDesigner(ForControl , MainControl);
        }
    }
}
