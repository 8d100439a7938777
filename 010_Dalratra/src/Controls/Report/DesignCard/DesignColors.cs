// Dalratra.Controls.Report.DesignCard.DesignColors: the card designer page's colours, read by
// nUnderControl for its dashed selection frame (GridColor), the page fill that wipes it (PageColor) and the selection
// boxes and handles (SelectedBoxColor, a pen and a brush). The code does not show the colours: the system's.
using System.Drawing;

namespace Dalratra.Controls.Report.DesignCard
{
    public static class DesignColors
    {
        public static Color GridColor { get { return SystemColors.ControlDark; } }
        public static Brush PageColor { get { return SystemBrushes.Window; } }
        public static Brush SelectedBoxColor { get { return SystemBrushes.Highlight; } }
    }
}
