// App.Names, the keys of ClosingAccountReport's account-type options and its price and name
// fields (ClosingAccountReport.OptionsAndEvents.cs). The code does not show their values; each constant holds its own name.
namespace App
{
    public static class Names
    {
        public static class AccountTypes
        {
            public const string Assets = "Assets";
            public const string Equity = "Equity";
            public const string Expenses = "Expenses";
            public const string Income = "Income";
            public const string Liabilities = "Liabilities";
            public const string OtherAssets = "OtherAssets";
            public const string OtherExpenses = "OtherExpenses";
            public const string OtherIncome = "OtherIncome";
        }

        public static class Prices
        {
            public const string PriceType = "PriceType";
        }

        public static class Type
        {
            public const string Name = "Name";
        }
    }
}
