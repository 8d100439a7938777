// The bill-options column names BillsTools (BillsTools.PriceAndAgentEvents.cs) reads as Col.X; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class Col
    {
        public const string AffectCustomPrice = "AffectCustomPrice";
        public const string Cols = "Cols";
        public const string ColumnsSort = "ColumnsSort";
        public const string Definition = "Definition";
        public const string LocalFromBarCoding = "LocalFromBarCoding";
        public const string Source = "Source";
        public const string WithCodes = "WithCodes";
        public const string WithExceedCode = "WithExceedCode";
        public const string WithoutRate = "WithoutRate";
    }
}
