// The item-grid column keys FrmBillOLD reads as Cols.X; each holds its own name, as the code does not show the key.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    internal static class Cols
    {
        public const string Amount = "Amount";
        public const string BaseAmount = "BaseAmount";
        public const string CID = "CID";
        public const string ItemCode = "ItemCode";
        public const string ItemDescription = "ItemDescription";
        public const string ItemUnitID = "ItemUnitID";
        public const string Price = "Price";
        public const string Services = "Services";
        public const string Tax = "Tax";
        public const string TaxPercent = "TaxPercent";
        public const string TaxablePrice = "TaxablePrice";
        public const string UnitTotalDiscount = "UnitTotalDiscount";
        public const string UnitTotalPrice = "UnitTotalPrice";
        public const string UnitTotalTax = "UnitTotalTax";
    }
}
