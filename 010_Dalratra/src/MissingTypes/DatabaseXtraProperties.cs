// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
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
