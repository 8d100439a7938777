namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public static class InvMessages
    {
        public const string CountExpireDateAutomatic = "CountExpireDateAutomatic";
        public const string BalanseLessThanTransCopyItemExpiry = "BalanseLessThanTransCopyItemExpiry";
    }
}
