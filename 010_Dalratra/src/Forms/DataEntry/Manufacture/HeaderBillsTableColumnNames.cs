namespace Dalratra.Forms.DataEntry.Manufacture
{
    public static class HeaderBillsTableColumnNames
    {
        public const string Cost = "Cost";
        public const string AllowedDiscount = "AllowedDiscount";
        public const string AllowedVat = "AllowedVat";
        public const string AllowedTax = "AllowedTax";
        public const string ItemCode = "ItemCode";
        public const string ItemsRatio = "ItemsRatio";
        public const string ItemPrice = "ItemPrice";
        public const string ItemsTotalPrice = "ItemsTotalPrice";
        public const string ItemsDetailsOperationType = "ItemsDetailsOperationType";
        public const string ConfirmNumber = "ConfirmNumber";
    }
}
