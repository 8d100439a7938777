// Hidden-string host of 010 (BarcodeEncoder reads its texts as EncodedStrings.Get(id)). Like the StringTable stand-ins (README,
// "010 Dalratra"), it decodes nothing: a text is the id's digits, so distinct ids stay distinct.
using System.Globalization;

namespace BarcodeEncoding
{
    internal static class EncodedStrings
    {
        public static string Get(int id) { return id.ToString(CultureInfo.InvariantCulture); }
    }
}
