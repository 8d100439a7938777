// Missing class of 010 (declared nowhere in the tree), written from its call sites: the light shade of the rounded and touch
// buttons' outline pens (the system's light control colour).
using System.Drawing;

namespace Dalratra.Controls.SpControls
{
    public static class EventsColor
    {
        public static Color Light { get { return SystemColors.ControlLight; } }
    }
}
