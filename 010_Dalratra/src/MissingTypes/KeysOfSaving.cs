// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    public static class KeysOfSaving
    {
        public static class SQL
        {
            public const string BillCode = "BillCode";
        }
    }
}
