// StaticClasses.TowStr, the StaticClasses texts, read by Forms/DataEntry/Custumize/Tools/PropertiesGridControler.FillProperties.cs;
// the texts are not in the tree, so each constant holds its own name.
namespace StaticClasses
{
    public static class TowStr
    {
        public const string AllowSortData = "AllowSortData";
        public const string AllowUserToSortData = "AllowUserToSortData";
        public const string F = "F";
        public const string GridXTextLatin = "GridXTextLatin";
        public const string ICards = "ICards";
        public const string ICardsEnd = "ICardsEnd";
        public const string IDGridBox = "IDGridBox";
        public const string IImagefromScanner = "IImagefromScanner";
        public const string IXGridCheckControl = "IXGridCheckControl";
        public const string ImagefromScanner = "ImagefromScanner";
        public const string SearchCondition = "SearchCondition";
        public const string SearchConditionRules = "SearchConditionRules";
        public const string XGridDalratraDataDate = "XGridDalratraDataDate";
        public const string XGridDalratraDataImage = "XGridDalratraDataImage";
        public const string XGridDalratraDataText = "XGridDalratraDataText";
        public const string XGridDalratraEnterData = "XGridDalratraEnterData";
        public const string XGridDalratraSearchData = "XGridDalratraSearchData";
        public const string XGridEnterDataGrid = "XGridEnterDataGrid";
        public const string XGridImage = "XGridImage";
    }
}
