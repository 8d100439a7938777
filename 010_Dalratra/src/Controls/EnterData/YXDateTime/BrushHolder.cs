// The white brush of the digital time selector.
using System.Drawing;

namespace Dalratra.Controls.EnterData.YXDateTime
{
    internal static class BrushHolder
    {
        public static Brush MWhite { get { return Brushes.White; } }
    }
}
