// Named colours (`csColors.Colors.Color_Blue`) that ResizeBoxTools gives its boxes' borders;.
namespace csColors
{
    using System.Drawing;

    public static class Colors
    {
        public static readonly Color Color_Blue = Color.Blue;
    }
}
