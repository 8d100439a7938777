// Translator.GlobalDecimalNumber: the number format that FormDataEntry writes the record position with (FormDataEntry.3.cs).
using System.Globalization;

namespace Dalratra
{
    public static partial class Translator
    {
        /// <summary>
        /// Plain decimal digits whatever the user's culture, so a number written with it reads back the same.
        /// </summary>
        public static NumberFormatInfo GlobalDecimalNumber
        {
            get { return CultureInfo.InvariantCulture.NumberFormat; }
        }
    }
}
