namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public static class ItbemsClass
    {
        public const string ItemCode = "ItemCode";
        public const string CountExpireDate = "CountExpireDate";
    }
}
