// Missing class of 010 (declared nowhere in the tree), written from its call sites: the white brush of the digital time selector.
using System.Drawing;

namespace Dalratra.Controls.EnterData.YXDateTime
{
    internal static class BrushHolder
    {
        public static Brush MWhite { get { return Brushes.White; } }
    }
}
