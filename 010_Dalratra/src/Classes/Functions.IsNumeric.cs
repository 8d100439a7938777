// EnterCheckBoxData asks whether a computed text is a number before reading it as one.
using System.Globalization;

namespace Dalratra.Classes
{
    public partial class Functions
    {
        public static bool IsNumeric(string text)
        {
            double number;
            return double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out number);
        }
    }
}
