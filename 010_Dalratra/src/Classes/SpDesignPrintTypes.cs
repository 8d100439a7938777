// InitCompany.EmptyStr, the empty text a print id is compared with, and DataFunctions.DataViewToDataTable, the rows a
// view shows as a table of their own.
using System.Data;

namespace Dalratra.Classes
{
    public static class InitCompany
    {
        public const string EmptyStr = "";
    }

    public static class DataFunctions
    {
        /// <summary>The view's rows as a new table with the named columns; distinct rows only when asked.</summary>
        public static DataTable DataViewToDataTable(DataView View, bool Distinct, string[] Columns)
        {
            return View.ToTable(Distinct, Columns);
        }
    }
}
