// Data helpers of Dalratra.Classes that no file declares; RateExchangesReport asks for Tools.SelectDistinct.
using System.Data;

namespace Dalratra.Classes
{
    public static class Tools
    {
        /// <summary>The view's rows as a table with only the given columns, distinct rows only when asked (DataView.ToTable).</summary>
        public static DataTable SelectDistinct(DataView view, bool distinct, string[] columns)
        {
            return view.ToTable(distinct, columns);
        }
    }
}
