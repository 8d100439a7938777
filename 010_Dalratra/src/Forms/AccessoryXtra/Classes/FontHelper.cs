// FastCardPrint's designer takes its form's and tool strip's fonts from it (Get(Style.Regular, 0, size)).
using System.Drawing;

namespace Dalratra.Forms.AccessoryXtra.Classes
{
    public static class FontHelper
    {
        /// <summary>The font's style (FontStyle's values).</summary>
        public enum Style
        {
            Regular = 0
        }

        /// <summary>
        /// The program's default font family at the given size and style. The number names which of the program's fonts;
        /// its callers only ask for the first (0), the default one, and no list of others is in the tree.
        /// </summary>
        public static Font Get(Style style, int index, float size)
        {
            return new Font(SystemFonts.DefaultFont.FontFamily, size, (FontStyle)style);
        }
    }
}
