namespace Dalratra.Forms
{
    public static class DashBoardDefaultsColumns
    {
        public const string Value = "Value";
        public const string ForeignCurrency = "ForeignCurrency";
        public const string EntryTypes = "EntryTypes";
        public const string DisplayName = "DisplayName";
        public const string Ledgers = "Ledgers";
    }
}
