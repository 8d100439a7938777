// sql and NAMES: the table, column and query-part names and the term keys PtPrintBarcode reads (Forms/Tools/PtPrintBarcode.cs).
// The code does not show their values; each constant holds its own name.
namespace Dalratra.Forms.Tools
{
    public static class sql
    {
        public const string Batch = "Batch";
        public const string DeleteStockItemPrintType = "DeleteStockItemPrintType";
        public const string DeleteStockItemPrintTypeInAr = "DeleteStockItemPrintTypeInAr";
        public const string EmptyPart = "EmptyPart";
        public const string ExpiryDate = "ExpiryDate";
        public const string FixedClasses = "FixedClasses";
        public const string FixedNumber = "FixedNumber";
        public const string GroupConditionEnd = "GroupConditionEnd";
        public const string Item = "Item";
        public const string ItemBarCode = "ItemBarCode";
        public const string ItemCode = "ItemCode";
        public const string ItemKey = "ItemKey";
        public const string ItemPrintLabel = "ItemPrintLabel";
        public const string ItemTypeAsValue = "ItemTypeAsValue";
        public const string Key = "Key";
        public const string LabelItemsConditionEnd = "LabelItemsConditionEnd";
        public const string LabelItemsConditionStart = "LabelItemsConditionStart";
        public const string LabelItemsFrom = "LabelItemsFrom";
        public const string LabelItemsSelect = "LabelItemsSelect";
        public const string LabelItemsWhere = "LabelItemsWhere";
        public const string LabelName = "LabelName";
        public const string LabelType = "LabelType";
        public const string Name = "Name";
        public const string OrderByColumn = "OrderByColumn";
        public const string PrintTypeFilterEnd = "PrintTypeFilterEnd";
        public const string PrintTypeFilterStart = "PrintTypeFilterStart";
        public const string PutchEntery = "PutchEntery";
        public const string QuoteEnd = "QuoteEnd";
        public const string ReverseFontColorColumns = "ReverseFontColorColumns";
        public const string ReverseFontColorOrder = "ReverseFontColorOrder";
        public const string SerialKey = "SerialKey";
        public const string StockItemPrintTypeCount = "StockItemPrintTypeCount";
        public const string SuperCategoryIKey = "SuperCategoryIKey";
        public const string ToName = "ToName";
        public const string dbo_PrintTypeReplece = "dbo_PrintTypeReplece";
        public const string dbo_StockItemPrintTypes = "dbo_StockItemPrintTypes";
        public const string dbo_StockItemPrintTypes_Columns = "dbo_StockItemPrintTypes_Columns";
        public const string dbo_StockItems_ByKey = "dbo_StockItems_ByKey";
        public const string dbo_StockItems_ImBCode = "dbo_StockItems_ImBCode";
        public const string dbo_StockItems_ImSerial = "dbo_StockItems_ImSerial";
        public const string dbo_VariablesUnits_BarCodeUnit = "dbo_VariablesUnits_BarCodeUnit";
        public const string dbo_VariablesUnits_UnitName = "dbo_VariablesUnits_UnitName";
    }

    public static class NAMES
    {
        public const string AreYouSureYouWantDelete = "AreYouSureYouWantDelete";
        public const string BarCodeEqualUnit = "BarCodeEqualUnit";
        public const string BarCodeUnitCaption = "BarCodeUnitCaption";
        public const string BarcodePrinterQuery = "BarcodePrinterQuery";
        public const string CmbCountPerItemByKey = "CmbCountPerItemByKey";
        public const string Count = "Count";
        public const string ImSerialCaption = "ImSerialCaption";
        public const string IsDefaultBarcodeFive = "IsDefaultBarcodeFive";
        public const string Item = "Item";
        public const string ItemSeparator = "ItemSeparator";
        public const string LastSelectedLabelType = "LastSelectedLabelType";
        public const string PrintTypeCaption = "PrintTypeCaption";
        public const string RequiredMessege = "RequiredMessege";
        public const string UnitCaption = "UnitCaption";
        public const string UnitLabel = "UnitLabel";
    }
}
