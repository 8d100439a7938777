using System;
using System.Data;
using System.Data.SqlClient;
using TransactionsController.Classes;

namespace TransactionsController
{
    /// <summary>
    /// The central server (the Talreria_Data database the two services share, as PublicTools'
    /// ServerFunctions): its address is the Server value of the Connection key, like the services'.
    /// A failing statement throws, so the forms show why.
    /// </summary>
    public static class PublicTools
    {
        private static string MyConnectionString()
        {
            return new SqlConnectionStringBuilder { Password = ServerLogin("Password", "<password>"), PersistSecurityInfo = true, UserID = ServerLogin("User", "datareader"), InitialCatalog = "Talreria_Data", DataSource = ServerAddress(), ConnectTimeout = 20 }.ConnectionString;
        }

        // The central server's login: the value Name of the Connection key, else the one the program was built with.
        private static string ServerLogin(string Name, string BuiltIn)
        {
            string Vl = Functions.CString(ProgramProperties.SingleGetFromRegestry("Connection", Name));
            return Vl.Length > 0 ? Vl : BuiltIn;
        }

        private static string ServerAddress()
        {
            string Adr = Functions.CString(ProgramProperties.SingleGetFromRegestry("Connection", "Server"));
            return Adr.Length > 0 ? Adr : "203.0.113.10";
        }

        public static DataReader GetTable(string Qry)
        {
            DataTable Db = new DataTable();
            using (SqlDataAdapter Da = new SqlDataAdapter(Qry, MyConnectionString()))
            {
                Da.SelectCommand.CommandTimeout = 600;
                Da.Fill(Db);
            }
            return new DataReader(Db);
        }

        /// <summary>
        /// A request to the central server (Prc001): its kind (0 signs a user up), its key and its
        /// values, each already a quoted SQL literal.
        /// </summary>
        public static DataReader GetTable(int RequestType, string Key, string Values)
        {
            return GetTable("exec dbo.Prc001 " + RequestType + "," + Key + "," + Values);
        }

        public static object GetObject(string Qry)
        {
            using (SqlConnection Cnn = new SqlConnection(MyConnectionString()))
            using (SqlCommand Cmd = new SqlCommand(Qry, Cnn))
            {
                Cmd.CommandTimeout = 600;
                Cnn.Open();
                return Cmd.ExecuteScalar();
            }
        }

        public static string GetString(string Qry)
        {
            object O = GetObject(Qry);
            return O == DBNull.Value ? "" : Functions.CString(O);
        }

        public static bool GetBoolean(string Qry)
        {
            object O = GetObject(Qry);
            return O != null && O != DBNull.Value && Convert.ToBoolean(O);
        }

        public static int ExcuteThis(string Qry)
        {
            using (SqlConnection Cnn = new SqlConnection(MyConnectionString()))
            using (SqlCommand Cmd = new SqlCommand(Qry, Cnn))
            {
                Cmd.CommandTimeout = 600;
                Cnn.Open();
                return Cmd.ExecuteNonQuery();
            }
        }
    }
}
