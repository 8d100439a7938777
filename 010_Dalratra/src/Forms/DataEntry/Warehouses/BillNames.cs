namespace Dalratra.Forms.DataEntry.Warehouses
{
    public static class BillNames
    {
        public const string StockTransfare = "StockTransfare";
    }
}
