// The accounts-table queries and names ItemAccountLocker reads; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class TablesAccounts
    {
        public const string AccountCodeWithItemCode = "AccountCodeWithItemCode";
        public const string AccountFixied = "AccountFixied";
        public const string ItemCodeInAccounts = "ItemCodeInAccounts";
    }
}
