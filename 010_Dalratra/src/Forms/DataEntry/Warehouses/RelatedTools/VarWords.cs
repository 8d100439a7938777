// The option names BillsTools (BillsTools.WiringAndQuantityRules.cs) reads as VarWords.X and the menu and message words it shows as Word.X, written
// from its call sites; the values are not in the tree, so each is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class VarWords
    {
        public const string AllowCheckForBalance = "AllowCheckForBalance";
        public const string AllowSetQuantUnderBalance = "AllowSetQuantUnderBalance";
        public const string BillComputerLoad = "BillComputerLoad";
        public const string BillSetting = "BillSetting";
    }

    internal static class Word
    {
        public const string LoadItems = "LoadItems";
        public const string LoadItemsHint = "LoadItemsHint";
        public const string QuantityAdjusted = "QuantityAdjusted";
    }
}
