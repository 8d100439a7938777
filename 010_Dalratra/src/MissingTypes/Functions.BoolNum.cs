// Missing member of 010's Functions (declared nowhere in the tree), written from its call sites: InitializingTools stores a bool
// as a number (a DWORD registry value), which CBoolean reads back.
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
