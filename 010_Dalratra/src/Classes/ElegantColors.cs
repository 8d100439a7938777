// Named colours (`ElegantColors.Colors.White`) that EnterNumber gives its number pad's buttons;.
namespace Dalratra.Classes
{
    using System.Drawing;

    public static class ElegantColors
    {
        public static class Colors
        {
            public static readonly Color White = Color.White;
            public static readonly Color Orange = Color.Orange;
            public static readonly Color Nave_Blue = Color.Navy;
        }
    }
}
