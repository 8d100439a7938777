/*
 * Wraps one SQL Server or OleDb (Access) connection behind a single object, and MyType picks the
 * provider for every property and query. Callers first call a SetConnection overload, which opens
 * the connection and makes a reusable command. GetTable, GetResult, GetObject and GetNumber then
 * load rows into a DataTable wrapped in DataReader, while Excute runs non-query statements through
 * the shared command. Query failures are caught and come back as message strings, as a one-row
 * "Result" table, or as reports raised through SpReporting.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;

namespace TransactionsController.Classes
{
    /// <summary>
    /// Passes title and message pairs on to subscribers of MessageReceived. The constructor
    /// subscribes an empty handler, so the delegate is not null when SaveReport invokes it with no
    /// outside listener.
    /// </summary>
    public class SpReporting
    {
        private MessageEventHandler myevent;
        public SpReporting()
        {
            myevent += new MessageEventHandler(SpReporting_MessageReceived);
        }
        private void SpReporting_MessageReceived(string mTitle, string Msg)
        {

        }
        /// <summary>
        /// The custom accessors add to and remove from the same private delegate that already holds
        /// the internal empty handler, so outside subscribers run after it.
        /// </summary>
        public event MessageEventHandler MessageReceived
        {
            add
            {
                myevent += value;
            }
            remove
            {
                myevent -= value;
            }
        }
        public void SaveReport(string mTitle, string Msg)
        {
            myevent(mTitle, Msg);
        }
    }
    public class SpConnection
    {
        public SpReporting Reporting;
        /// <summary>
        /// Defaults to SQL and decides which of the two connection and command pairs each member
        /// uses.
        /// </summary>
        private ConnectionType _type = ConnectionType.SQL;
        private SqlConnection _cnnSQL;
        private SqlCommand _cmdSQL;
        private OleDbConnection _cnnOLE;
        private OleDbCommand _cmdOLE;
        public SpConnection()
        {
            Reporting = new SpReporting();
        }
        #region Properties
        /// <summary>
        /// Only the SQL provider reports a name, and only while its connection is open; Access or a
        /// closed or missing connection gives an empty string.
        /// </summary>
        public string DatabaseName
        {
            get
            {
                switch (this.MyType)
                {
                    case ConnectionType.SQL:
                        if (_cnnSQL == null) return "";
                        if (_cnnSQL.State != ConnectionState.Open) return "";
                        return _cnnSQL.Database;
                }
                return "";
            }
        }
        public ConnectionType MyType
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Returns null when no connection can be opened. Otherwise it returns a DataReader, whose
        /// table stays empty if the fill failed; the error then goes out through Reporting instead.
        /// </summary>
        public DataReader GetTable(string Qry)
        {
            if (CheckConnection() == false) return null;
            Reporting.SaveReport("Command Excuting", Qry);
            DataTable tbl = new DataTable();
            try
            {
                switch (this.MyType)
                {
                    case ConnectionType.Access:
                        OleDbDataAdapter da = new OleDbDataAdapter(Qry, _cnnOLE);
                        // Long selects get a 600-second timeout, while GetResult keeps the
                        // adapter's default.
                        da.SelectCommand.CommandTimeout = 600;
                        da.Fill(tbl);
                        break;
                    default:
                        SqlDataAdapter da2 = new SqlDataAdapter(Qry, _cnnSQL);
                        da2.SelectCommand.CommandTimeout = 600;
                        da2.Fill(tbl);
                        break;
                }
            }
            catch (Exception ex)
            {
                Reporting.SaveReport("Command Error:" + Qry, ex.Message);
            }

            return new DataReader(tbl);
        }
        /// <summary>
        /// If the connection is not open, it reopens using the current MyType and the string of the
        /// existing connection object. Any exception from that attempt is dropped, and the final
        /// State decides the result.
        /// </summary>
        private bool CheckConnection()
        {
            if (this.State != ConnectionState.Open)
            {
                try
                {
                    SetConnection(this.MyType, this.ConnectionString);
                }
                catch (Exception) { }
            }
            return this.State == ConnectionState.Open;
        }
        /// <summary>
        /// Reads the state of the connection that matches MyType; any type other than SQL is
        /// treated as OleDb.
        /// </summary>
        public ConnectionState State
        {
            get
            {
                switch (_type)
                {
                    case ConnectionType.SQL:
                        return _cnnSQL.State;

                    default:
                        return _cnnOLE.State;
                }
            }
        }
        /// <summary>
        /// Returns the provider connection as object, so callers cast it to SqlConnection or
        /// OleDbConnection according to MyType.
        /// </summary>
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
                        if (_cnnSQL != null) return _cnnSQL.ConnectionString;
                        else return "";
                    default:
                        if (_cnnOLE != null) return _cnnOLE.ConnectionString;
                        else return "";
                }
            }
        }

        #endregion
        /// <summary>
        /// A non-empty Usr selects SQL login with Ps as the password, and an empty Usr selects
        /// Windows integrated security. Returns "" on success or the exception message when opening
        /// fails. Neither overload changes MyType, so callers set it to match.
        /// </summary>
        public string SetConnection(ConnectionType Tp, string LocOrServer, string Db, string Usr, string Ps)
        {
            string MyCn = "";
            switch (Tp)
            {
                case ConnectionType.SQL:
                    if (Usr.Length > 0)
                        MyCn = new SqlConnectionStringBuilder { Password = Ps, PersistSecurityInfo = true, UserID = Usr, InitialCatalog = Db, DataSource = LocOrServer }.ConnectionString;
                    else
                        MyCn = new SqlConnectionStringBuilder { IntegratedSecurity = true, PersistSecurityInfo = false, InitialCatalog = Db, DataSource = LocOrServer }.ConnectionString;
                    _cnnSQL = new SqlConnection(MyCn);
                    try
                    {
                        _cnnSQL.Open();
                        // The command bound to the new connection is kept for Excute, which only
                        // swaps its text.
                        _cmdSQL = new SqlCommand("", _cnnSQL);
                    }
                    catch (Exception e)
                    {
                        return e.Message;
                    }
                    break;
                case ConnectionType.Access:

                    break;
            }
            return "";
        }
        /// <summary>
        /// Opens a connection from a ready-made string for either provider; CheckConnection uses it
        /// to reopen. Returns "" on success or the open error message.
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

        /// <summary>
        /// Converts the first cell from GetObject through Functions.CDouble; when GetResult failed,
        /// that cell holds the error text.
        /// </summary>
        public double GetNumber(string Stmnt)
        {
            return Functions.CDouble(GetObject(Stmnt));
        }
        /// <summary>
        /// Gives the first cell of the first row, or null when the result has no rows.
        /// </summary>
        public object GetObject(string Stmnt)
        {
            var dr = GetResult(Stmnt);
            if (dr.Read()) return dr[0];
            else return null;
        }
        /// <summary>
        /// Unlike GetTable, it skips CheckConnection and only needs a command object to exist. If
        /// there is no command or an exception occurs, it returns a table with a "Result" column
        /// and one row of error text, e.g. "Connection Not Ready" when no connection was ever set.
        /// </summary>
        public DataReader GetResult(string Stmnt)
        {
            DataTable tbl = new DataTable();
            string ErrMsg = "Connection Not Ready";
            try
            {
                switch (_type)
                {
                    case ConnectionType.SQL:

                        if (CommandSQLReady())
                        {
                            SqlDataAdapter da = new SqlDataAdapter(Stmnt, _cnnSQL);
                            da.Fill(tbl);
                            return new DataReader(tbl);
                        }

                        break;
                    case ConnectionType.Access:
                        if (CommandOLEReady())
                        {
                            OleDbDataAdapter da = new OleDbDataAdapter(Stmnt, _cnnOLE);
                            da.Fill(tbl);
                            return new DataReader(tbl);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }

            tbl.Columns.Add("Result");
            DataRow dw = tbl.NewRow();
            dw[0] = ErrMsg;
            tbl.Rows.Add(dw);

            return new DataReader(tbl);
        }
        /// <summary>
        /// Runs a non-query on the shared command with a 120-second timeout. Returns "Affected
        /// Records : 3" for three changed rows, "Connection Not Ready" when no command exists, or
        /// the exception message.
        /// </summary>
        public string Excute(string Stmnt)
        {
            try
            {
                switch (_type)
                {
                    case ConnectionType.SQL:
                        if (CommandSQLReady())
                        {
                            _cmdSQL.CommandText = Stmnt;
                            _cmdSQL.CommandTimeout = 120;
                            return "Affected Records : " + _cmdSQL.ExecuteNonQuery().ToString();
                        }
                        else return "Connection Not Ready";
                    case ConnectionType.Access:
                        if (CommandOLEReady())
                        {
                            _cmdOLE.CommandText = Stmnt;
                            _cmdOLE.CommandTimeout = 120;
                            return "Affected Records : " + _cmdOLE.ExecuteNonQuery().ToString();
                        }
                        else return "Connection Not Ready";
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            // Reached only when MyType is neither SQL nor Access.
            return "";
        }
        /// <summary>
        /// Creates the shared command on first need when a connection exists; true means a command
        /// is available, not that the connection is open.
        /// </summary>
        private bool CommandSQLReady()
        {
            if (_cmdSQL == null && _cnnSQL != null) _cmdSQL = new SqlCommand("", _cnnSQL);
            return _cmdSQL != null;
        }
        private bool CommandOLEReady()
        {
            if (_cmdOLE == null && _cnnOLE != null) _cmdOLE = new OleDbCommand("", _cnnOLE);
            return _cmdOLE != null;
        }
    }
}
