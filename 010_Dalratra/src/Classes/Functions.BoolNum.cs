// InitializingTools stores a bool as a number (a DWORD registry value), which CBoolean reads back.
namespace Dalratra.Classes
{
    public partial class Functions
    {
        public static int BoolNum(bool value)
        {
            return value ? 1 : 0;
        }
    }
}
