// FrmTouchPOS: the text joiner and the closing quote its SQL and calc statements are built with (Txt(a, b, ...) joins the
// parts; QtSpc closes a quoted value and leaves a space), called by FrmTouchPOS.3.cs and declared by no piece.
namespace Dalratra.Forms.DataEntry.Warehouses.TouchPOS
{
    partial class FrmTouchPOS
    {
        private const string QtSpc = "' ";

        private static string Txt(params string[] parts)
        {
            return string.Concat(parts);
        }
    }
}
