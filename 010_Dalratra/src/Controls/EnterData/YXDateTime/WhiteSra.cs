using System.Drawing;

namespace Dalratra.Controls.EnterData.YXDateTime
{
    /// <summary>
    /// The selector's light colour while no program style is loaded yet.
    /// </summary>
    public static class WhiteSra
    {
        public static readonly Color MWhite = Color.White;
    }
}
