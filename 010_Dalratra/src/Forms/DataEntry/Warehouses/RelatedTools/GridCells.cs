// The accounts-grid column keys BillsTools (BillsTools.TipsAndAgentAccounts.cs) reads as GridCells.X. Account is the account column AddAccountsGrid
// (BillsTools.MenusAndAccountsGrid.cs) adds first and hands AddAccountCurrencyGridLoc; Kind, which the code does not show, is its own name.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class GridCells
    {
        public static readonly string Account = global::Localization.StringTable.GetString2(147080);
        public const string Kind = "Kind";
    }
}
