// MainClass.DoubleArrowDown/Up: the marks FrmMainReport appends to its options button when the options panel is shut or
// open (Forms/Inherits/FrmMainReport.cs). The code does not show their values; each constant holds its own name.
namespace Dalratra.Forms.Inherits
{
    public static class MainClass
    {
        public const string DoubleArrowDown = "DoubleArrowDown";
        public const string DoubleArrowUp = "DoubleArrowUp";
    }
}
