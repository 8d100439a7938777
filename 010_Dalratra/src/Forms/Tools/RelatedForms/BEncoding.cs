// Hidden-string host of 010 (FrmNotification reads its texts as BEncoding.GetString(bytes)). Like the StringTable stand-ins
// (README, "010 Dalratra"), it decodes nothing: a text is its bytes' digits, so that distinct byte sequences stay distinct keys.
using System.Globalization;
using System.Text;

namespace Dalratra.Forms.Tools.RelatedForms
{
    internal static class BEncoding
    {
        public static string GetString(byte[] bytes)
        {
            var s = new StringBuilder();
            foreach (byte b in bytes) s.Append(b.ToString(CultureInfo.InvariantCulture));
            return s.ToString();
        }
    }
}
