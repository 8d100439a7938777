// DoubleBufferedButton.SetButtonAttr: FrmErrorShow gives its close and send buttons their pictures (Forms/Tools/FrmErrorShow.*.cs).
namespace Dalratra.Forms.Tools
{
    public static class DoubleBufferedButton
    {
        /// <summary>Puts the picture on the button.</summary>
        public static void SetButtonAttr(Elegant.Ui.Button button, System.Drawing.Image image)
        {
            button.Image = image;
        }
    }
}
