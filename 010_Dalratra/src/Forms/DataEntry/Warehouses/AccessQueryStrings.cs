namespace Dalratra.Forms.DataEntry.Warehouses
{
    public static class AccessQueryStrings
    {
        public const string DB_FIND_OfferBill = "DB_FIND_OfferBill";
    }
}
