// Missing class of 010 (declared nowhere in the tree): the accounts-table queries and names ItemAccountLocker reads, written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class TablesAccounts
    {
        public const string AccountCodeWithItemCode = "AccountCodeWithItemCode";
        public const string AccountFixied = "AccountFixied";
        public const string ItemCodeInAccounts = "ItemCodeInAccounts";
    }
}
