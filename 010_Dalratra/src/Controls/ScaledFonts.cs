// Dalratra.Controls.ScaledFonts, read by SpToolStripDropDown for its items' font family. The name of
// the family is not in the tree, so it holds its own name (a family the system lacks falls back to its default font).
namespace Dalratra.Controls
{
    public static class ScaledFonts
    {
        public const string SegoeAvantGarde = "SegoeAvantGarde";
    }
}
