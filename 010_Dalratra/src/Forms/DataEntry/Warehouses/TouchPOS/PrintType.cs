// The printer kind FrmTouchPOS compares a button-grid row's Number with (case PrintType.BillPrinter: the left buttons
// group); the value is not in the tree, so it is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.TouchPOS
{
    internal static class PrintType
    {
        public const string BillPrinter = "BillPrinter";
    }
}
