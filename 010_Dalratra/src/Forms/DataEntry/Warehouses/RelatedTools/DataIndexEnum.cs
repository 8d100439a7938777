namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public static class DataIndexEnum
    {
        public const string ExpiryDate = "ExpiryDate";
        public const string ItemCode = "ItemCode";
        public const string Amount = "Amount";
        public const string ItemUnitIndex = "ItemUnitIndex";
        public const string Name = "Name";
    }
}
