// Members of 010's Functions (Classes/Functions*.cs) that its callers use and no piece declares, written from their call sites:
// Enc, the quoted SQL literal of a value; the one-argument forms of GetTable, GetTBReader and GetNumber (read like GetImage(string) and GetDate(string), with
// DataAccessingType.Properties), and the character table that ToSQLSelect (Functions.11.cs) sorts an equation's characters by.
using System.Data;

namespace Dalratra.Classes
{
    public partial class Functions
    {
        public static DataTable GetTable(string Stmnt)
        {
            return GetTable(Stmnt, DataAccessingType.Properties);
        }

        public static TBReader GetTBReader(string Stmnt)
        {
            return GetTBReader(Stmnt, DataAccessingType.Properties);
        }

        public static double GetNumber(string SQLStatement)
        {
            return GetNumber(SQLStatement, DataAccessingType.Properties);
        }

        /// <summary>The value as a quoted SQL literal ('' for each '), as GetExportedDataOfDesign compares ValuesID with it.</summary>
        public static string Enc(string Value)
        {
            return "'" + (Value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// The characters that end a token of an equation like [Name]='Name' and [id]='id' (categories 0 to 10: blank, the
        /// comparison and arithmetic signs, brackets and the comma) and the quote that opens and closes a literal (category 11).
        /// </summary>
        private static readonly string[] charValuesDic = { " ", "=", "<", ">", "(", ")", "+", "-", "*", "/", ",", "'" };
        private static readonly int[] typesDic = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
    }
}
