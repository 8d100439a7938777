using System.Data.SqlClient;

namespace TransactionsController.Classes
{
    /// <summary>
    /// An open connection to one SQL Server database (the Jobs Builder's target); a failing
    /// statement throws.
    /// </summary>
    public class SpSQLConnection
    {
        private SqlConnection Cnn;

        public SpSQLConnection(string ConnectionString)
        {
            Cnn = new SqlConnection(ConnectionString);
            Cnn.Open();
        }

        public int Execute(string Qry)
        {
            using (SqlCommand Cmd = new SqlCommand(Qry, Cnn))
            {
                Cmd.CommandTimeout = 600;
                return Cmd.ExecuteNonQuery();
            }
        }

        public double GetNumber(string Qry)
        {
            using (SqlCommand Cmd = new SqlCommand(Qry, Cnn))
            {
                Cmd.CommandTimeout = 600;
                object O = Cmd.ExecuteScalar();
                return O == null || O == System.DBNull.Value ? 0 : Functions.CDouble(O);
            }
        }
    }
}
