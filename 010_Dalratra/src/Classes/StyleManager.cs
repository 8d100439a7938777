// FrmImportData puts its buttons' pictures at the right with StyleManager.ImageRight (XtrButton.Initialize).
namespace Dalratra.Classes
{
    public static class StyleManager
    {
        public const System.Drawing.ContentAlignment ImageRight = System.Drawing.ContentAlignment.MiddleRight;
    }
}
