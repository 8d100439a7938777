// DBUtil and BusinessSet: GeneralStatements.RunOperationsAfterSave reads a bill's start date through
// DBUtil.TableData("ecasr").GetStringValue(BusinessSet.KeyWordKey, Gd, "startstate"): the text of one
// column of the table's row whose key field holds the given key ("" when there is none). New SQL, so the key goes as a
// parameter. The key field's name is not shown, so BusinessSet.KeyWordKey holds its own name.
namespace Dalratra.Classes
{
    public static class DBUtil
    {
        public static TableReader TableData(string Table)
        {
            return new TableReader(Table);
        }

        public class TableReader
        {
            private readonly string _Table;

            public TableReader(string Table) { _Table = Table; }

            public string GetStringValue(string KeyField, object Key, string Column)
            {
                return Functions.GetString("SELECT [" + Column.Replace("]", "]]") + "] FROM [" + _Table.Replace("]", "]]") + "] WHERE [" + KeyField.Replace("]", "]]") + "] = [@1]", Key, null, DataAccessingType.Properties);
            }
        }
    }

    public static class BusinessSet
    {
        public const string KeyWordKey = "KeyWordKey";
    }
}
