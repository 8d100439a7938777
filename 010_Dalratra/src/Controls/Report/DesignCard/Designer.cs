// Dalratra.Controls.Report.DesignCard.Designer, read by SpDetailsBox for the text colours of its
// legend lines: "calculate all" and a deactivated item. The code does not show the colours: the system's text and grey
// text colours.
using System.Drawing;

namespace Dalratra.Controls.Report.DesignCard
{
    public static class Designer
    {
        public static Color CalculateAll { get { return SystemColors.ControlText; } }
        public static Color DeActiveItem { get { return SystemColors.GrayText; } }
    }
}
