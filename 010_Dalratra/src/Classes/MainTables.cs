// The main table names FrmRacking (POSItems) reads as Dalratra.Classes.MainTables.X; the
// values are not in the tree, each holds its own name.
namespace Dalratra.Classes
{
    public static class MainTables
    {
        public const string Stores = "Stores";
        public const string EntryBills = "EntryBills";
    }
}
