/*
 * Runs queries against one central SQL Server database and holds a reversible text transform used
 * with login values. The connection string is rebuilt on each call from the Connection settings
 * read through MyProperties, with built-in fallbacks. CheckConnection, ConnectToServer and
 * CloseCurrentConnection manage the shared Statics.ServerConnection and Statics.ServerCommand,
 * recording SPID 1 or 0 under Connection to track the state. GetObject and its typed wrappers run
 * scalar queries on that shared command. GetTable instead fills a table through its own adapter
 * and retries while the server cannot be reached. PassCode and RePassCode are inverses of each
 * other.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Management;

namespace PublicTools
{
    public static partial class ServerFunctions
    {
        public static bool CheckConnection()
        {
            // Because && binds tighter than ||, this returns true at once when a shared command
            // exists and the connection is open or connecting; in every other case it falls
            // through to a full reconnect.
            return Statics.ServerCommand != null && (Statics.ServerConnection.State == ConnectionState.Open | Statics.ServerConnection.State == ConnectionState.Connecting) || ConnectToServer();
        }

        private static bool ConnectToServer()
        {
            try
            {
                // Closing first leaves the connection Closed, so the else branch below reopens it
                // with a freshly built connection string instead of keeping a half-open state.
                CloseCurrentConnection();
                if (Functions.NoValue(Statics.ServerConnection))
                {
                    Statics.ServerConnection = new SqlConnection(MyConnectionString());
                    Statics.ServerConnection.Open();
                }
                else if (Statics.ServerConnection.State != ConnectionState.Open & Statics.ServerConnection.State != ConnectionState.Connecting)
                {
                    Statics.ServerConnection.ConnectionString = MyConnectionString();
                    Statics.ServerConnection.Open();
                }

                Statics.ServerCommand = new SqlCommand("", Statics.ServerConnection);
                // SPID is set to 1 only after the open and command creation succeed;
                // CloseCurrentConnection reset it to 0 before this attempt.
                MyProperties.SingleSetFromRegestry("Connection", new StringAndObject("SPID", 1));
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including a failed Open, reports false, and the caller decides
                // whether to retry.
                return false;
            }
        }

        private static void CloseCurrentConnection()
        {
            // The flag is cleared before closing, so it reads 0 even if the close below throws.
            MyProperties.SingleSetFromRegestry("Connection", new StringAndObject("SPID", 0));
            try
            {
                if (!Functions.NoValue(Statics.ServerConnection))
                {
                    if (Statics.ServerConnection.State != ConnectionState.Closed)
                    {
                        Statics.ServerConnection.Close();
                    }
                }
            }
            catch
            {
            }

            // The shared command is dropped so CheckConnection sees no usable connection and
            // reconnects on its next call.
            Statics.ServerCommand = null;
        }

        private static string MyConnectionString()
        {
            // Rebuilt on every call so changed Connection settings apply on the next connect;
            // PersistSecurityInfo keeps the password in the string so a reused connection can
            // reopen with it, and ConnectTimeout is 20 seconds.
            return new SqlConnectionStringBuilder { Password = ServerLogin("Password", "<password>"), PersistSecurityInfo = true, UserID = ServerLogin("User", "datareader"), InitialCatalog = "Talreria_Data", DataSource = ServerAddress(), ConnectTimeout = 20 }.ConnectionString;
        }

        // The central server's login: the value Name of the Connection key, else the one the program was built with.
        private static string ServerLogin(string Name, string BuiltIn)
        {
            string Vl = Functions.CString(MyProperties.SingleGetFromRegestry("Connection", Name));
            return Vl.Length > 0 ? Vl : BuiltIn;
        }

        // The central server's address: the value Server of the Connection key, else the address the program was built for.
        private static string ServerAddress()
        {
            string Adr = Functions.CString(MyProperties.SingleGetFromRegestry("Connection", "Server"));
            return Adr.Length > 0 ? Adr : "203.0.113.10";
        }

        public static DataReader GetTable(string Qry)
        {
            DataTable Db;
            while (true)
            {
                // Each attempt uses a new adapter with its own connection string rather than the
                // shared connection; Fill opens and closes that connection itself.
                SqlDataAdapter Da = new SqlDataAdapter(Qry, MyConnectionString());
                Da.SelectCommand.CommandTimeout = 600;
                Db = new DataTable();
                try
                {
                    Da.Fill(Db);
                }
                catch (Exception ex)
                {
                    PublicTools.PublicCommands.SaveMessage(Qry, ex.Message);
                    // A successful reconnect means the server is reachable, so the original
                    // exception is rethrown to the caller as a query error; if the reconnect
                    // fails, the loop waits 5 seconds and tries again, with no limit on attempts.
                    if (ConnectToServer())
                    {
                        throw;
                    }

                    System.Threading.Thread.Sleep(5000);
                    continue;
                }

                break;
            }

            return new DataReader(Db);
        }

        public static object GetObject(string Qry)
        {
            // The second ConnectToServer call is one more reconnect attempt after
            // CheckConnection's own; if both fail, callers get null rather than an exception.
            if (!CheckConnection() && !ConnectToServer())
            {
                return null;
            }

            // The command is shared, so its text and 600-second timeout are overwritten here on
            // every call; ExecuteScalar returns the first column of the first row.
            Statics.ServerCommand.CommandTimeout = 600;
            Statics.ServerCommand.CommandText = Qry;
            return Statics.ServerCommand.ExecuteScalar();
        }

        public static string GetString(string Qry)
        {
            return Functions.CString(GetObject(Qry));
        }

        public static int GetInt(string Qry)
        {
            return Functions.CInt(GetObject(Qry));
        }

        public static string PassCode(string Gd, string Pss)
        {
            string RtV = "";
            // The output has one ;-separated number per position up to the longer input's length.
            // Example: Gd "ab" (97, 98) and Pss "c" (99) give 97*99*1 = 9603, then only Gd
            // remains: 98*2 = 196, so the result is "9603;196".
            int Nm = Gd.Length;
            if (Nm < Pss.Length)
            {
                Nm = Pss.Length;
            }

            for (int I = 0, loopTo = Nm - 1; I <= loopTo; I++)
            {
                if (RtV.Length > 0)
                {
                    RtV += ";";
                }

                if (I < Gd.Length & I < Pss.Length)
                {
                    RtV += (Convert.ToInt32(Gd[I]) * Convert.ToInt32(Pss[I]) * (I + 1)).ToString();
                }
                else if (I < Gd.Length)
                {
                    RtV += (Convert.ToInt32(Gd[I]) * (I + 1)).ToString();
                }
                else if (I < Pss.Length)
                {
                    RtV += (Convert.ToInt32(Pss[I]) * (I + 1)).ToString();
                }
            }

            return RtV;
        }

        public static string RePassCode(string Gd, string Pw)
        {
            string RtV = "";
            string[] Grg = Pw.Split(';');
            int Nm = Gd.Length;
            if (Nm < Grg.Length)
            {
                Nm = Grg.Length;
            }

            int td = 0;
            var loopTo = Nm - 1;
            for (int I = 0; I <= loopTo; I++)
            {
                if (I < Gd.Length && I < Grg.Length && Grg[I].Length > 0)
                {
                    // Reverses PassCode by dividing out the Gd character and position. With Gd
                    // "ab" and "9603;196": 9603/(97*1) = 99 gives 'c'; 196/(98*2) = 1 is skipped
                    // by the check below, so the result is "c".
                    td = Convert.ToInt32(Grg[I]) / (Convert.ToInt32(Gd[I]) * (I + 1));
                }
                else if (I < Gd.Length && Gd.Length > 0)
                {
                    td = Convert.ToInt32(Gd[I]) / (I + 1);
                }
                else if (I < Grg.Length && Grg[I].Length > 0)
                {
                    td = Convert.ToInt32(Grg[I]) / (I + 1);
                }

                // Values of 0 or 1 produce no character, so positions that only held Gd characters
                // drop out of the decoded text.
                if (td > 1)
                {
                    RtV += Convert.ToChar(td);
                }
            }

            return RtV;
        }
    }
}
