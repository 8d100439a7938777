namespace Dalratra.Forms.DataEntry.Warehouses
{
    public static class BillColumns
    {
        public const string CardID = "CardID";
        public const string Unit = "Unit";
        public const string Gifts = "Gifts";
        public const string Quantity = "Quantity";
        public const string Amount = "Amount";
        public const string UnitPrice = "UnitPrice";
        public const string DiscountValue = "DiscountValue";
        public const string DiscountPercent = "DiscountPercent";
    }
}
