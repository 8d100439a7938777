namespace Dalratra.Forms.DataEntry.Warehouses.TouchPOS
{
    public static class DatabaseXtraProperties
    {
        public const string DefaultSalesGridGuide = "DefaultSalesGridGuide";
        public const string DefaultSalesGridCompositionGuide = "DefaultSalesGridCompositionGuide";
        public const string PrintBillGuide = "PrintBillGuide";
        public const string PrintBillPrinterName = "PrintBillPrinterName";
        public const string PrintBillGuide2 = "PrintBillGuide2";
        public const string PrintBillPrinterName2 = "PrintBillPrinterName2";
    }
}
