// TextAndUnicode.SetRtlText: FrmErrorShow sets its error text box to read left to right (Forms/Tools/FrmErrorShow.*.cs).
using System.Windows.Forms;

namespace Dalratra.Forms.Tools
{
    public static class TextAndUnicode
    {
        /// <summary>Lays the text box out right to left, or left to right.</summary>
        public static void SetRtlText(RichTextBox box, bool rightToLeft)
        {
            box.RightToLeft = rightToLeft ? RightToLeft.Yes : RightToLeft.No;
        }
    }
}
