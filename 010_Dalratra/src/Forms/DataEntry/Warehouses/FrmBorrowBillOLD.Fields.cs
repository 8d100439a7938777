// FrmBorrowBillOLD: the value its designer sets under a name that no piece or base form declares.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    partial class FrmBorrowBillOLD
    {
        // The module tab's title the designer sets (a string id); the designer value is kept, nothing reads it.
        public string MyTabModuleTitle { get; set; }
    }
}
