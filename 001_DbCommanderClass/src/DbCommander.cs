/*
 * Wraps a database backend chosen by yConnectionType and forwards statement execution, scalar
 * queries and table queries to it. Only the SQL type creates a backend, a SQLDbCommander. For any
 * other type the inner commander stays null, so IsReady is false and every query returns its
 * failure value: -1 for Execute, null for GetValue and GetTable. The four connection parameters
 * are kept so EncyptedConnection can hand them on later. GetNumber and GetString are thin
 * conversions layered on GetValue, so they share its readiness check.
 */
using System; 
using System.Data;






namespace DbCommanderClass
{
    public class DbCommander
    {

        public DbCommanderClass.Tools.yConnectionType ConnetionType;
        /// <summary>
        /// Null until a constructor picks the SQL branch; every query method checks IsReady before
        /// touching it.
        /// </summary>
        private DbCommanderClass.Tools.SQLDbCommander _sqlCommander = null;
        
        private String MParam1 = "";
        private String MParam2 = "";
        private String MParam3 = "";
        private String MParam4 = "";

        public DbCommander(DbCommanderClass.Tools.yConnectionType connectionType, String Param1, String Param2, String Param3, String Param4)
        {
            ConnetionType = connectionType;
            MParam1 = Param1;
            MParam2 = Param2;
            MParam3 = Param3;
            MParam4 = Param4;
            switch (ConnetionType)
            {
                case  DbCommanderClass.Tools.yConnectionType.SQL:
                    _sqlCommander = new DbCommanderClass.Tools.SQLDbCommander(Param1, Param2, Param3, Param4);
                    break;
            }

        }
        /// <summary>
        /// ConnetionType is not assigned here, so it keeps its default, 0, which is
        /// yConnectionType.SQL; the MParam fields also stay empty strings.
        /// </summary>
        public DbCommander(DbCommanderClass.Tools.yConnectionType connectionType, String Param1)
        {
            switch (connectionType)
            {
                case DbCommanderClass.Tools.yConnectionType.SQL:
                    _sqlCommander = new DbCommanderClass.Tools.SQLDbCommander( Param1);
                    break;
            }
        } 
       /// <summary>
       /// Reports the SQL backend's own IsReady; false when no backend was created.
       /// </summary>
       private bool IsReady
        {
            get
            {
                switch (ConnetionType)
                {
                    case  DbCommanderClass.Tools.yConnectionType.SQL:
                        if (_sqlCommander != null)
                            return _sqlCommander.IsReady;
                        break;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns -1 when not ready, otherwise whatever SQLDbCommander.Execute returns.
        /// </summary>
        public int Execute(string Stmnt)
        {
            if (!IsReady)
                return -1;
            switch (ConnetionType)
            {
                case  DbCommanderClass.Tools.yConnectionType.SQL:
                    return _sqlCommander.Execute(Stmnt);
            }
            return -1;
        }

        public Object GetValue(string Stmnt)
        {
            if (!IsReady)
                return null;
            switch (ConnetionType)
            {
                case  DbCommanderClass.Tools.yConnectionType.SQL:
                    return _sqlCommander.GetValue(Stmnt);
            }
            return null;
        }

        public DataTable GetTable(string Stmnt)
        {
            if (!IsReady)
                return null;
            switch (ConnetionType)
            {
                case  DbCommanderClass.Tools.yConnectionType.SQL:
                    return _sqlCommander.GetTable(Stmnt);
            }
            return null;
        }
        /// <summary>
        /// Converts through Functions.CDouble, so a not-ready commander passes null into that
        /// conversion.
        /// </summary>
        public double GetNumber(string Stmnt)
        {
            return DbCommanderClass.Tools.Functions.CDouble(GetValue(Stmnt));
        }
        public string GetString(string Stmnt)
        {
            return DbCommanderClass.Tools.Functions.CString(GetValue(Stmnt));
        }

       /// <summary>
       /// Passes the four stored parameters, in constructor order, to DataStatics.GetFastEncrypt;
       /// after the one-parameter constructor all four are empty strings.
       /// </summary>
       public String EncyptedConnection()
       {
           return DbCommanderClass.Tools.DataStatics.GetFastEncrypt(new String[] { MParam1, MParam2, MParam3, MParam4 });
       }
    }
   
}
