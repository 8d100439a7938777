/*
 * Wraps one database connection, either SQL Server or an Access file through OLE DB, chosen by
 * MyType, and runs queries and commands on it. SetConnection builds and opens the connection and
 * its reusable command. GetTable, GetResult and GetObject fill a DataTable and return it as a
 * DataReader, while Excute runs non-query statements. Errors are not thrown to the caller: they
 * come back as ErrMsg, as a returned message string, or as a one-row result holding the message.
 * ConnectionCollection keeps named SpConnection instances and looks them up by name without regard
 * to case.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Resources;
using System.Windows.Forms;
using DataAccessing;

namespace PublicTools
{
    public class SpConnection
    {
        /// <summary>
        /// Set only by GetTable: cleared at its start and filled with the exception text if its
        /// fill fails.
        /// </summary>
        public string ErrMsg = "";
        private SqlConnection _cnnSQL;
        private SqlCommand _cmdSQL;
        private OleDbConnection _cnnOLE;
        private OleDbCommand _cmdOLE;
        /// <summary>
        /// Selects which pair of connection and command fields every member uses; SetConnection
        /// does not change it, so callers set MyType to match the connection they opened.
        /// </summary>
        private ConnectionType _type;

        public string DatabaseName
        {
            get
            {
                // Only an open SQL connection reports a name; Access and closed connections give
                // "".
                if (MyType == ConnectionType.SQL)
                {
                    if (_cnnSQL == null)
                    {
                        return "";
                    }

                    if (_cnnSQL.State != ConnectionState.Open)
                    {
                        return "";
                    }

                    return _cnnSQL.Database;
                }
                else
                {
                    return "";
                }
            }
        }

        public ConnectionType MyType
        {
            get { return _type; }
            set { _type = value; }
        }

        public DataReader GetTable(string Qry)
        {
            ErrMsg = "";
            if (CheckConnection())
            {
                DataTable Db = new DataTable();
                Reporting.SaveReport("Command Excuting", Qry);
                try
                {
                    switch (MyType)
                    {
                        case ConnectionType.Access:
                            OleDbDataAdapter eDa = new OleDbDataAdapter(Qry, _cnnOLE);
                            eDa.SelectCommand.CommandTimeout = 600;
                            eDa.Fill(Db);
                            break;
                        default:
                            SqlDataAdapter Da = new SqlDataAdapter(Qry, _cnnSQL);
                            Da.SelectCommand.CommandTimeout = 600;
                            Da.Fill(Db);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    ErrMsg = ex.Message;
                    PublicTools.PublicCommands.SaveMessage(Qry, ex.Message);
                    Reporting.SaveReport("Command Error:" + Qry, ex.Message);
                }

                // Only the SQL connection is closed, here and on every other CloseConnection call;
                // an OLE DB connection stays open between calls.
                CloseConnection();
                return new DataReader(Db);
            }

            // null means the connection could not be opened; a failed query instead returns a
            // reader over the empty or partly filled table.
            return null;
        }

        public void CloseConnection()
        {
            if (_cnnSQL != null)
            {
                if (_cnnSQL.State != ConnectionState.Closed)
                {
                    _cnnSQL.Close();
                }
            }
        }

        private bool CheckConnection()
        {
            if (State != ConnectionState.Open)
            {
                try
                {
                    if (MyType == ConnectionType.SQL)
                    {
                        // Closing before reopening resets a connection left in a broken or
                        // connecting state, which a plain Open would refuse.
                        _cnnSQL.Close();
                        _cnnSQL.Open();
                    }
                    else
                    {
                        _cnnOLE.Close();
                        _cnnOLE.Open();
                    }
                }
                catch (Exception ex)
                {
                }
            }

            return State == ConnectionState.Open;
        }

        public ConnectionState State
        {
            get
            {
                // Every type other than SQL reads the OLE DB connection, so the matching field
                // must have been set by SetConnection.
                switch (_type)
                {
                    case ConnectionType.SQL:
                        return _cnnSQL.State;
                    default:
                        return _cnnOLE.State;
                }
            }
        }

        public object Connection
        {
            get
            {
                switch (_type)
                {
                    case ConnectionType.SQL:
                        return _cnnSQL;
                    default:
                        return _cnnOLE;
                }
            }
        }

        public string ConnectionString
        {
            get
            {
                switch (_type)
                {
                    case ConnectionType.SQL:
                        if (_cnnSQL != null)
                        {
                            return _cnnSQL.ConnectionString;
                        }
                        else
                        {
                            return "";
                        }

                    default:
                        if (_cnnOLE != null)
                        {
                            return _cnnOLE.ConnectionString;
                        }
                        else
                        {
                            return "";
                        }
                }
            }
        }

        public string SetConnection(ConnectionType Tp, string LocOrServer, string Db, string Usr, string Ps)
        {
            string MyCn = "";
            switch (Tp)
            {
                case ConnectionType.SQL:
                    // An empty user name switches to Windows integrated authentication, and then
                    // no password is kept in the string.
                    if (Usr.Length > 0)
                    {
                        MyCn = new SqlConnectionStringBuilder { Password = Ps, PersistSecurityInfo = true, UserID = Usr, InitialCatalog = Db, DataSource = LocOrServer }.ConnectionString;
                    }
                    else
                    {
                        MyCn = new SqlConnectionStringBuilder { IntegratedSecurity = true, PersistSecurityInfo = false, InitialCatalog = Db, DataSource = LocOrServer }.ConnectionString;
                    }

                    // Replaces any earlier SQL connection and command for this instance; types
                    // other than SQL fall to default and return "" without connecting.
                    _cnnSQL = new SqlConnection(MyCn);
                    try
                    {
                        _cnnSQL.Open();
                        _cmdSQL = new SqlCommand("", _cnnSQL);
                    }
                    catch (Exception ex)
                    {
                        return ex.Message;
                    }

                    // "" means success; a non-empty return is the exception message from Open.
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Takes a complete connection string; SQL uses SqlConnection, Access uses OleDbConnection,
        /// and any other type does nothing and returns "".
        /// </summary>
        public string SetConnection(ConnectionType Tp, string MyCn)
        {
            switch (Tp)
            {
                case ConnectionType.SQL:
                    _cnnSQL = new SqlConnection(MyCn);
                    try
                    {
                        _cnnSQL.Open();
                        _cmdSQL = new SqlCommand("", _cnnSQL);
                    }
                    catch (Exception ex)
                    {
                        return ex.Message;
                    }

                    break;
                case ConnectionType.Access:
                    _cnnOLE = new OleDbConnection(MyCn);
                    try
                    {
                        _cnnOLE.Open();
                        _cmdOLE = new OleDbCommand("", _cnnOLE);
                    }
                    catch (Exception ex)
                    {
                        return ex.Message;
                    }

                    break;
            }

            return "";
        }

        public double GetNumber(string Stmnt)
        {
            return PublicTools.Functions.CDouble(GetObject(Stmnt));
        }

        /// <summary>
        /// Returns the first column of the first row. Because GetResult returns failures as a row,
        /// a failed query yields its error text here rather than null; null means only that the
        /// query returned no rows.
        /// </summary>
        public object GetObject(string Stmnt)
        {
            DataReader eRS = GetResult(Stmnt);
            if (eRS.Read())
            {
                return eRS[0];
            }
            else
            {
                return null;
            }
        }

        public DataReader GetResult(string Stmnt)
        {
            DataTable Db = new DataTable();
            string ErrMessage = "Connection Not Ready";
            try
            {
                switch (_type)
                {
                    case ConnectionType.SQL:

                        if (CommandSQLReady())
                        {
                            SqlDataAdapter Da = new SqlDataAdapter(Stmnt, _cnnSQL);
                            Da.SelectCommand.CommandTimeout = 600;
                            Da.Fill(Db);

                            return new DataReader(Db);
                        }

                        break;
                    case ConnectionType.Access:
                        if (CommandOLEReady())
                        {
                            OleDbDataAdapter eDa = new OleDbDataAdapter(Stmnt, _cnnOLE);
                            eDa.SelectCommand.CommandTimeout = 600;
                            eDa.Fill(Db);

                            return new DataReader(Db);
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                ErrMessage = ex.Message;
            }

            // On failure the table gets a single Result column and one row holding the message, so
            // callers always receive a readable DataReader and must check the value to tell an
            // error from data.
            Db.Columns.Add("Result");
            DataRow Dr = Db.NewRow();
            Dr[0] = ErrMessage;
            Db.Rows.Add(Dr);
            // The connection is closed only on this failure path; successful fills return without
            // calling CloseConnection.
            CloseConnection();
            return new DataReader(Db);
        }

        /// <summary>
        /// Returns "Affected Records : N" on success, "Connection Not Ready" when no command is
        /// available, an exception message on failure, and "" for any other type.
        /// </summary>
        public string Excute(string Stmnt)
        {
            string ErrMessage = "";
            try
            {
                switch (_type)
                {
                    case ConnectionType.SQL:
                        if (CommandSQLReady())
                        {
                            _cmdSQL.CommandText = Stmnt;
                            // Non-query statements get 120 seconds, shorter than the 600 used for
                            // reads.
                            _cmdSQL.CommandTimeout = 120;
                            ErrMessage = "Affected Records : " + _cmdSQL.ExecuteNonQuery();
                        }
                        else
                        {
                            ErrMessage = "Connection Not Ready";
                        }

                        break;
                    case ConnectionType.Access:
                        if (CommandOLEReady())
                        {
                            _cmdOLE.CommandText = Stmnt;
                            _cmdOLE.CommandTimeout = 120;
                            ErrMessage = "Affected Records : " + _cmdOLE.ExecuteNonQuery();
                        }
                        else
                        {
                            ErrMessage = "Connection Not Ready";
                        }

                        break;
                    default:
                        ErrMessage = "";
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrMessage = ex.Message;
            }

            // Runs on every path, so each statement reopens the SQL connection through
            // CommandSQLReady.
            CloseConnection();
            return ErrMessage;
        }

        /// <summary>
        /// Creates the command if it is missing and opens the connection if it is not open. If no
        /// connection was ever set, reading its state throws and the method returns false.
        /// </summary>
        private bool CommandSQLReady()
        {
            try
            {
                if (_cmdSQL == null)
                {
                    if (_cnnSQL != null)
                    {
                        _cmdSQL = new SqlCommand("", _cnnSQL);
                    }
                }

                if (_cnnSQL.State != ConnectionState.Open)
                {
                    _cnnSQL.Open();
                }
            }
            catch (Exception ex)
            {
                return false;
            }

            // True only when a command exists; a connection that opened without a command still
            // counts as not ready.
            return !(_cmdSQL == null);
        }

        /// <summary>
        /// Unlike the SQL version, this never opens the OLE DB connection; it relies on the
        /// connection opened by SetConnection.
        /// </summary>
        private bool CommandOLEReady()
        {
            if (_cmdOLE == null)
            {
                if (_cnnOLE != null)
                {
                    _cmdOLE = new OleDbCommand("", _cnnOLE);
                }
            }

            return !(_cmdOLE == null);
        }
    }

    /// <summary>
    /// Pairs names with connections through DBConnection entries in insertion order.
    /// </summary>
    public class ConnectionCollection
    {
        public List<DBConnection> Items;
        public ConnectionCollection()
        {
            Items = new List<DBConnection>();
        }

        public SpConnection this[string ItmName]
        {
            get
            {
                // Names are compared in lower case and the first match wins; an unknown name
                // returns null.
                ItmName = ItmName.ToLower();
                foreach (DBConnection eCn in Items)
                {
                    if (ItmName == eCn.DBName.ToLower())
                    {
                        return eCn.Connection;
                    }
                }

                return null;
            }
            set
            {
                string MyItem = ItmName.ToLower();
                for (int I = 0; I < Items.Count; I++)
                {
                    if (Items[I].DBName.ToLower() == MyItem)
                    {
                        // The entry is replaced with a new DBConnection that keeps the stored
                        // name's original casing; if no entry matches, the setter appends a new
                        // one.
                        Items[I] = new DBConnection(Items[I].DBName, value);
                        return;
                    }
                }

                AddItem(ItmName, value);
            }
        }

        /// <summary>
        /// Appends without checking for an existing name, so a duplicate name adds a second entry
        /// that the indexer's getter never reaches.
        /// </summary>
        public void AddItem(string DBName, SpConnection Cnn)
        {
            Items.Add(new DBConnection(DBName, Cnn));
        }
    }
}
