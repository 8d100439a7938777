// Hidden-string host of 010; EnCoding.GroupCoding and GroupIDFromCoding read its texts as GlobalSp.OfSina1[n]). Like the
// StringTable stand-ins (README, "010 Dalratra"), it decodes nothing: a text is the index's digits, so distinct indexes
// stay distinct.
using System.Globalization;

namespace Dalratra.Classes
{
    internal static class GlobalSp
    {
        public static readonly HiddenTexts OfSina1 = new HiddenTexts();

        internal sealed class HiddenTexts
        {
            public string this[int index]
            {
                get { return index.ToString(CultureInfo.InvariantCulture); }
            }
        }
    }
}
