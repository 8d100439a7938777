/*
 * Pairs a column list, as name-and-type entries, with the text of the statement that builds the
 * matching table.
 */
namespace TransactionsController.Classes
{
    public struct DataColumnsInformations
    {
        public StringAndTypeCollection Cols;
        public string BuildTableStatement;
        public DataColumnsInformations(StringAndTypeCollection _cols, string stmnt)
        {
            Cols = _cols; BuildTableStatement = stmnt;
        }
    }
}
