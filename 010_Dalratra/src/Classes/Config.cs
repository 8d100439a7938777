// The POS items form's font family (Config.DM12.DBN003) and the back colour that TotalsGeneralLedger gives a cleared
// row.
using System.Drawing;

namespace Dalratra.Classes
{
    public static class Config
    {
        public static readonly Color ClearCellsBackColor = Color.Empty;

        public static class DM12
        {
            /// <summary>Font family of the POS items form.</summary>
            public static readonly string DBN003 = SystemFonts.DefaultFont.FontFamily.Name;
        }
    }
}
