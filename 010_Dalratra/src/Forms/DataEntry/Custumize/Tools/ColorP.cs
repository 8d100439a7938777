// TableLoader colours a column read-only or normal (the system's colours for a disabled and an editable box).
using System.Drawing;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class ColorP
    {
        public static readonly Color ReadOnlyColor = SystemColors.Control;
        public static readonly Color NormalColor = SystemColors.Window;
    }
}
