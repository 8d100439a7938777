namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class KeyList
    {
        public const string DataSearch = "DataSearch";
        public const string SaveInField = "SaveInField";
        public const string SaveInField1 = "SaveInField1";
        public const string ValueEquation = "ValueEquation";
        public const string Needed = "Needed";
        public const string DuplicateAllowed = "DuplicateAllowed";
        public const string DuplicateAllowed1 = "DuplicateAllowed1";
        public const string DblCaption = "DblCaption";
        public const string DblCaption1 = "DblCaption1";
        public const string NotEditable = "NotEditable";
        public const string NotEditable1 = "NotEditable1";
        public const string ClearOnNew = "ClearOnNew";
        public const string ClearOnNew2 = "ClearOnNew2";
        public const string IsVisible = "IsVisible";
        public const string FieldValue = "FieldValue";
        public const string FieldValue1 = "FieldValue1";
        public const string FieldENCoding = "FieldENCoding";
        public const string FieldName = "FieldName";
        public const string FieldSettingsSearch = "FieldSettingsSearch";
        public const string SearchFor = "SearchFor";
        public const string SearchFor1 = "SearchFor1";
        public const string OneSign = "OneSign";
        public const string Grid = "Grid";
        public const string ControlType = "ControlType";
        public const string MainID = "MainID";
        public const string PrimaryFormInstance = "PrimaryFormInstance";
        public const string MainID2 = "MainID2";
        public const string SecondaryPrimaryFormInstance = "SecondaryPrimaryFormInstance";
        public const string MainID3 = "MainID3";
        public const string MainType = "MainType";
        public const string MainTypeDefault = "MainTypeDefault";
        public const string VariableUnitIndex = "VariableUnitIndex";
        public const string ItemsCategories = "ItemsCategories";
        public const string Condition = "Condition";
        public const string ConditionInput = "ConditionInput";
        public const string LanguageExceptions = "LanguageExceptions";
        public const string Text = "Text";
        public const string Text1 = "Text1";
        public const string Order1 = "Order1";
        public const string Tab0 = "Tab0";
        public const string ViewType = "ViewType";
        public const string RecalcAllValuesInForm = "RecalcAllValuesInForm";
        public const string UsersGroups = "UsersGroups";
        public const string ArchiveType = "ArchiveType";
        public const string CostCenter = "CostCenter";
        public const string DefaultCard = "DefaultCard";
        public const string SpaceBar = "SpaceBar";
        public const string Default = "Default";
        public const string Project = "Project";
        public const string Branch = "Branch";
        public const string AgentsGroups = "AgentsGroups";
        public const string ParentAccount = "ParentAccount";
        public const string AccountsFolder = "AccountsFolder";
        public const string Stores = "Stores";
        public const string StoresFolder = "StoresFolder";
        public const string AutoSaveData = "AutoSaveData";
        public const string AutoLoadImages = "AutoLoadImages";
        public const string AutoLoadImages3 = "AutoLoadImages3";
        public const string AutoSetControlFocus = "AutoSetControlFocus";
        public const string AutoSetControlFocus2 = "AutoSetControlFocus2";
    }
}
