/*
 * Writes values under column names at index 0 of one table and gathers tables into a set, creating
 * each container only on first use.
 */
using System.Management;
using System.Windows.Forms;

namespace DataStore
{
    internal struct TableSetBuilder
    {
        public Dalratra.Classes.yDataTable Table;
        public Dalratra.Classes.yDataSet TableSet;
        public TableSetBuilder(string columnName, object value)
        {
            TableSet = null;
            Table = new Dalratra.Classes.yDataTable();
            Table[0, columnName] = value;
        }
        public void AddTable(Dalratra.Classes.yDataTable table)
        {
            // Because this is a struct, a copy made before the first call creates its own set,
            // which the original never sees.
            if(TableSet == null)
                TableSet = new Dalratra.Classes.yDataSet();
            TableSet.Tables.Add(table);
        }
        public void SetValue(string columnName, object value)
        {
            // Table is null in a default struct, which skips the constructor.
            if (Table == null)
                Table = new Dalratra.Classes.yDataTable();
            Table[0, columnName] = value;
        }
    }
}
