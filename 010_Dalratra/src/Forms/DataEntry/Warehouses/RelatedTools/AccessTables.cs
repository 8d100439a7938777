namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public static class AccessTables
    {
        public const string Items = "Items";
        public const string ItemHistory = "ItemHistory";
        public const string Accounts = "Accounts";
    }
}
