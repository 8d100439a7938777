// Missing class of 010 (Dalratra.Classes.Enums, the program's table, field and property names), with the members that
// Forms/DataEntry/ItemsCards.cs reads; the names are not in the tree, so each constant holds its own name. Partial, so the
// members other callers read (CustomAttributes, XtraFileType) can stand beside these.
namespace Dalratra.Classes
{
    public static partial class Enums
    {
        public static class TableName
        {
            public const string Name = "Name";
            public const string Value = "Value";
        }

        public static class TableField
        {
            public const string Name = "Name";
            public const string Text = "Text";
            public const string Value = "Value";
        }

        public static class BasicTables
        {
            public const string Unit_Search = "Unit_Search";
        }

        public static class GeneralProperty
        {
            public const string AllowDuplicateItemCodes = "AllowDuplicateItemCodes";
        }
    }
}
