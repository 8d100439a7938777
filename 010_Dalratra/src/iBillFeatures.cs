public enum iBillFeatures : byte
{
    Normal = 0x0,
    /// <summary>
    /// Single-bit values 8, 16, 32, 64.
    /// </summary>
    Short = 0x1 << 3,
    Totals = 0x1 << 4,
    Order = 0x1 << 5,
    POS = 0x1 << 6,
    /// <summary>
    /// The names under which FrmBill (FrmBill.LoadBillType.cs) and POS (POS.SaveAndGridEvents.cs) set the same features: the short layout, the order
    /// bill (type 16), and the POS that BillsTools expects under POS. The bill method (BuyType 2) is a bit of its own.
    /// </summary>
    ShortBill = Short, OrderBill = Order, BarcodeScanner = POS,
    BillMethod = 0x1 << 7,
    /// <summary>
    /// 0xff sets every bit, so it includes each other value.
    /// </summary>
    None = 0xff,
}
