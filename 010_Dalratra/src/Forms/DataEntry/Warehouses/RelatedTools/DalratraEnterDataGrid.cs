// The column keys of the bill details grid that BillsTools reads; each key is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public static class DalratraEnterDataGrid
    {
        public static class _
        {
            public const string GoodNumber = "GoodNumber";
            public const string Quan = "Quan";
            public const string Plentry = "Plentry";
            public const string taxSum = "taxSum";
            public const string discount = "discount";
            public const string LiTotal = "LiTotal";
            public const string ItemUnitType = "ItemUnitType";
            public const string BigVariable_PriceInArb = "BigVariable_PriceInArb";
            public const string OtherAmount = "OtherAmount";
            public const string SalesTax = "SalesTax";
        }
    }
}
