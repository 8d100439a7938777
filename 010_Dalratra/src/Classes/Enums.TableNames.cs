// Dalratra.Classes.Enums, the program's table, field and property names, with the members that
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

// Enums.CustomAttributes.Informations: the kinds FrmCardDesign.LayoutCardItem gives InfoControl.InfoType (nUnderControl.AddInfo), as
// DatabaseValues.GetInformation and InfoControl read them: USER 0 (the user's name), DATE 1 and TIME 2 (kinds that take a
// format and show the current time in it), SYSTEM 6 (the form's caption), SITE 7 and BRANCH 8 (the two company names).
namespace Dalratra.Classes
{
    public static partial class Enums
    {
        public static class CustomAttributes
        {
            public static class Informations
            {
                public const int USER = 0;
                public const int DATE = 1;
                public const int TIME = 2;
                public const int SYSTEM = 6;
                public const int SITE = 7;
                public const int BRANCH = 8;
            }
        }
    }
}
