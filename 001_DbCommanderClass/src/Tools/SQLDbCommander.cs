/*
 * Wraps one SQL Server connection and a reusable command so callers can run statement text as a
 * non-query row count, a single scalar or a filled DataTable. Each call first checks IsReady,
 * which opens the connection and creates the command on demand. Open failures come back as -1 or
 * null instead of exceptions.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DbCommanderClass.Tools
{
    public class SQLDbCommander
    {
        private SqlConnection Cnn;
        private SqlCommand Cmd;


        public String ConnectionString(String SrvName, String DbName, String UsName, String UsPass)
        {
            // With no user name, Windows integrated security is used and the password is ignored.
            // Otherwise the SQL login is written into the string.
            if (Functions.NoValue(UsName))
                return new SqlConnectionStringBuilder { IntegratedSecurity = true, PersistSecurityInfo = false, InitialCatalog = DbName,
                    DataSource = SrvName }.ConnectionString;
            else
                return new SqlConnectionStringBuilder { Password = UsPass, PersistSecurityInfo = true, UserID = UsName,
                    InitialCatalog = DbName, DataSource = SrvName }.ConnectionString;
        }

        public SQLDbCommander(String connectionString)
        {
            Cnn = new SqlConnection(connectionString);
            // Reads IsReady only to try opening at once. A failure is swallowed and retried on the
            // next call.
            if (IsReady) { }
        }

        public SQLDbCommander(String SrvName, String DbName, String UsName, String UsPass)
        {
            Cnn = new SqlConnection(ConnectionString(SrvName, DbName, UsName, UsPass));
            if (IsReady) { }
        }

        public bool IsReady
        {
            get
            {
                try
                {
                    // A fresh command is bound whenever the connection has to be reopened.
                    if ((Cmd == null) || (Cnn.State != System.Data.ConnectionState.Open))
                    {
                        Cnn.Open();
                        Cmd = new SqlCommand("", Cnn);
                    }
                    return true;
                }
                catch { return false; }
            }
        }

        public int Execute(string Stmnt)
        {
            if (!IsReady)
                return -1;
            Cmd.CommandText = Stmnt;
            Cmd.CommandTimeout = 30;
            return Cmd.ExecuteNonQuery();
        }
        public Object GetValue(string Stmnt)
        {
            if (!IsReady)
                return null;
            Cmd.CommandText = Stmnt;
            Cmd.CommandTimeout = 30;
            return Cmd.ExecuteScalar();
        }
        public DataTable GetTable(string Stmnt)
        {
            if (!IsReady)
                return null;
            // Uses its own adapter on the shared connection, leaving Cmd's text and timeout
            // untouched.
            SqlDataAdapter AD = new SqlDataAdapter(Stmnt, Cnn);
            DataTable M = new DataTable();
            AD.Fill(M);
            return M;
        }
    }
    
}
