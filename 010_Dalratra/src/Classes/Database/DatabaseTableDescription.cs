namespace Dalratra.Classes.Database
{
    public static class DatabaseTableDescription
    {
        public const string BondHead = "BondHead";
        public const string TerminalLocalDatabase = "TerminalLocalDatabase";
        public const string AccountCard = "AccountCard";
        public const string BankCard = "BankCard";
        public const string FundCard = "FundCard";
        public const string FinNote = "FinNote";
    }
}
