// Missing class of 010 (declared nowhere in the tree), written from its call site: FrmImportData puts its buttons' pictures
// at the right with StyleManager.ImageRight (XtrButton.Initialize).
namespace Dalratra.Classes
{
    public static class StyleManager
    {
        public const System.Drawing.ContentAlignment ImageRight = System.Drawing.ContentAlignment.MiddleRight;
    }
}
