// Missing class of 010 (declared nowhere in the tree), written from its call sites: `value.NoText()`, `value.CString()` and
// `value.CNumber()` are the Functions helpers of the same names called on the value.
namespace Dalratra
{
    public static class FunctionsExtensions
    {
        public static bool NoText(this object value) { return Dalratra.Classes.Functions.NoText(value); }
        public static string CString(this object value) { return Dalratra.Classes.Functions.CString(value); }
        public static double CNumber(this object value) { return Dalratra.Classes.Functions.CNumber(value); }
    }
}
