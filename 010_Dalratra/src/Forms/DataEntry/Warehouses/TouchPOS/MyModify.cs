// The key suffix FrmTouchPOS appends to an ExtraToSave key for the second entry it keeps of the same value
// ("PriceTable.Guide" + MyModify.Equal); the value is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.TouchPOS
{
    internal static class MyModify
    {
        public const string Equal = "Equal";
    }
}
