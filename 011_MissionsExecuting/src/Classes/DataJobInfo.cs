/*
 * Holds one SqlConnection and runs raw query text on it. GetTable fills a DataTable, ExecuteThis
 * runs a non-query, and GetObject returns a scalar that GetNumber and GetString convert.
 * SetConnection and Initialize open the connection at once and create a new TablesInfoCollection
 * bound to this object. An empty connection string closes and drops the connection instead. Only
 * GetTable checks IsReady; the other query methods use Connection directly.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using StaticClasses;
using System.Data;

namespace MissionsExecuting.Classes
{
    public class DataJobInfo
    {
        public TablesInfoCollection Tables;

        private string myCnnStr = "";
        public SqlConnection Connection;
        private int yReconnectCount = 0;

        private string yDbName = "";
        public string DatabaseName { get { return yDbName; } }

        public DataTable GetTable(string Qr)
        {
            // Callers must handle a null result when there is no open connection.
            if (IsReady == false) 
                return null;
            SqlDataAdapter __tmp = new SqlDataAdapter(Qr, Connection);
            DataTable Out = new DataTable();
            __tmp.Fill(Out);
            return Out;
        }
        public int ExecuteThis(string Qr)
        {
            SqlCommand _cmd = new SqlCommand(Qr, Connection);
            // Returns the number of rows affected, or -1 for statements that do not report it.
            return _cmd.ExecuteNonQuery();
        }
        public object GetObject(string Qr)
        {
            SqlCommand _cmd = new SqlCommand(Qr, Connection);
            // Gives the first column of the first row, or null when the query returns no rows.
            return _cmd.ExecuteScalar();
        }

        public double GetNumber(string Qr)
        {
            return F.ToDouble(GetObject(Qr));
        }
        public string GetString(string Qr)
        {
            return TS.ToString(GetObject(Qr));
        }
        
        private string yconnectionString = "";
        public string ConnectionString{ get { return yconnectionString; } }
        public bool IsReady
        {
            get
            {
                // A null Connection is never ready. Otherwise the plain open state is reported
                // until yReconnectCount is above zero, after which readiness goes through
                // yReconnect.
                if (Connection != null)
                {
                    if (this.yReconnectCount < 1)
                        return (Connection.State == ConnectionState.Open);
                    else
                        return yReconnect();
                }
                else
                    return false;
            }
        }
        private bool yReconnect()
        {
            if (Connection.State == ConnectionState.Open)
                return true;
            else if (string.IsNullOrEmpty(myCnnStr))
                return false;
            else
            {
                // A failed Open throws instead of returning false, and the count rises only after
                // a successful call.
                Connection.Open();
                yReconnectCount++;
                return (Connection.State == ConnectionState.Open);
            }
        }

        public DataJobInfo(string CnnStrg)
        {
            this.SetConnection(CnnStrg);
        } // zatecny init
        public void SetConnection(string CnStr)
        {
            // The string is stored before anything else, so yReconnect can later reopen with it
            // even after a disconnect.
            myCnnStr = CnStr;

            if (string.IsNullOrEmpty(myCnnStr))
            {
                if (Connection != null)
                {
                    if (Connection.State == ConnectionState.Open)
                        Connection.Close();
                    Connection = null;
                }
            } // disconnect from no relevant conn. string
            else
                Initialize();
        }

        public void Initialize()
        {
            Connection = new SqlConnection(myCnnStr);
            Connection.Open();
            // Name and string are copied only after Open succeeds, so a failed open keeps the
            // earlier values.
            yDbName = Connection.Database;
            yconnectionString = T.Trim(myCnnStr);
            // A new table cache replaces the old one, so field info read from a previous database
            // is not reused.
            Tables = new TablesInfoCollection(this);
        }
    }
}
