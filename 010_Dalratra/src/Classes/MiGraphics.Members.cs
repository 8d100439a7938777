// Member of MiGraphics (Classes/MiGraphics.cs) that NumberSingleButton paints with: the round buttons' border colour. The
// code does not show it; the grey its pressed look draws the border in.
using System.Drawing;

namespace Dalratra.Classes
{
    public static partial class MiGraphics
    {
        public static Color BorderColor { get { return Color.Gray; } }
    }
}
