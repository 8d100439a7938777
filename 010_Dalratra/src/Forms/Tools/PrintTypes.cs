// PrintTypes: the command and print-value names of the barcode printing form (Forms/Tools/PtPrintBarcode.cs). The code
// does not show their values; each constant holds its own name.
namespace Dalratra.Forms.Tools
{
    public static class PrintTypes
    {
        public const string AddBarcode = "AddBarcode";
        public const string MakeBarcode = "MakeBarcode";
        public const string ClosePreview = "ClosePreview";
        public const string BarcodeLabelsType = "BarcodeLabelsType";
    }
}
