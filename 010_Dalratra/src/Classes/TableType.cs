// The table reference id FrmShortCuts saves the shortcut keys under (Functions.InsertValues(TableType.Accelerators, ...),
// which turns the id into the table's name). The code does not show the id; 200 is one no other InsertValues caller uses.
namespace Dalratra.Classes
{
    public static class TableType
    {
        public const int Accelerators = 200;
    }
}
