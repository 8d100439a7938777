namespace Dalratra.Classes
{
    public static class DatabaseTables
    {
        public const string BillHeaderFlds = "BillHeaderFlds";
        public const string BillOperationsHeaderFlds = "BillOperationsHeaderFlds";
        public const string Currencies = "Currencies";
        public const string SecuritySelect = "SecuritySelect";
        public const string SecurityUsageCards = "SecurityUsageCards";
        public const string TInStockItemPrintTypes = "TInStockItemPrintTypes";
        public const string dbo_StockItems_Columns = "dbo_StockItems_Columns";
        public const string dbo_StockItemsGroups_Columns = "dbo_StockItemsGroups_Columns";
    }
}
