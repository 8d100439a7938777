// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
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
