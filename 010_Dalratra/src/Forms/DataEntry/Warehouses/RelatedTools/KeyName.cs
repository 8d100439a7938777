// The column names BillsTools (BillsTools.WiringAndQuantityRules.cs) reads as KeyName.X; each holds its own name, as the code does not show the value.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class KeyName
    {
        public const string ID = "ID";
        public const string Item = "Item";
        public const string JadwalA = "JadwalA";
        public const string Message = "Message";
        public const string PriceType = "PriceType";
        public const string Quantity = "Quantity";
        public const string Store = "Store";
        public const string StoreCondition = "StoreCondition";
        public const string TaxBranch = "TaxBranch";
        public const string TotalQuantity = "TotalQuantity";
        public const string VariableItem = "VariableItem";
        public const string VariableQuantity = "VariableQuantity";
    }
}
