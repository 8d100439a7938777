// FrmBillOLD: the values its pieces set (and read) under names that no piece declares: the agent's item discount written
// into the gross price, a pending unit id written into the row's unit cell, the customer display's port name, the column
// a scanned serial matched (2 or 3), the bill type's short-bill flag, settings text, scale-barcode prefix (LastScanCmd), the
// editing-for-document flag and the local admin tax.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    partial class FrmBillOLD
    {
        private double agentItemsDiscount;
        private int RWWlctiSprY;
        private string CustomerInterfacePort;
        private int LastOpNo;
        private bool shortBill;
        private string billSetting;
        private string LastScanCmd;
        private bool EditingForDoc;
        private double localAdminTax;
        // The item-code column that scanned barcodes are written into and unpacked from (the first search column
        // FrmBillOLD.LoadBillDetails adds, key 21854, which every extra column relates to), and the quantity column (22378).
        private static readonly string IndexPBarcode = global::StringTable.StringTable.GetString2(21854);
        private static readonly string IndexAmount = global::StringTable.StringTable.GetString2(22378);
    }
}
