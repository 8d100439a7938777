// Missing member of 010's Functions (declared nowhere in the tree), written from its call site: EnterCheckBoxData asks whether
// a computed text is a number before reading it as one.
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
