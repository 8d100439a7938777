// Members of 010's Functions that RestaurantTablesView.LoadDesign calls and no piece declares: a read whose value is an SQL
// parameter (QuickTools3.GetSqlBiObjectsCall's command), and the rows of a table whose field holds a number.
using System.Data;

namespace Dalratra.Classes
{
    public partial class Functions
    {
        /// <summary>
        /// A read whose values are SQL parameters (QuickTools3.GetSqlBiObjectsCall, RestaurantTablesView.LoadDesign): run on the
        /// command's connection, the rows in a TBReader as GetTBReader(statement, type) gives them.
        /// </summary>
        public static TBReader GetTBReader(System.Data.SqlClient.SqlCommand Command, DataAccessingType aType)
        {
            DataTable Dt = new DataTable();
            using (System.Data.SqlClient.SqlDataAdapter Ad = new System.Data.SqlClient.SqlDataAdapter(Command))
                Ad.Fill(Dt);
            return new TBReader(Dt);
        }

        /// <summary>
        /// The rows of Table whose Field holds Value (RestaurantTablesView.LoadDesign reads a table's data source so: the
        /// property rows CustomizeTools.GetInfoTable turns into cells), the value as an SQL parameter.
        /// </summary>
        public static DataTable GetTable(string Table, int Value, string Field)
        {
            System.Data.SqlClient.SqlCommand Cm = new System.Data.SqlClient.SqlCommand("SELECT * FROM " + Table + " WHERE [" + (Field ?? "").Replace("]", "]]") + "] = @V0", Statics.DataConnection);
            Cm.Parameters.AddWithValue("@V0", Value);
            DataTable Dt = new DataTable();
            using (System.Data.SqlClient.SqlDataAdapter Ad = new System.Data.SqlClient.SqlDataAdapter(Cm))
                Ad.Fill(Dt);
            return Dt;
        }
    }
}
