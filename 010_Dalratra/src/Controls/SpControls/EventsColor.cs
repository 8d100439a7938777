// The light shade of the rounded and touch buttons' outline pens (the system's light control colour).
using System.Drawing;

namespace Dalratra.Controls.SpControls
{
    public static class EventsColor
    {
        public static Color Light { get { return SystemColors.ControlLight; } }
    }
}
