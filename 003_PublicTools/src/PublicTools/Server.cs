using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.Security.Cryptography;


namespace PublicTools
{
    public static class Statics
    {
        public static String LoginGuide = "";
        public static SqlConnection ServerConnection = null;
        public static SqlCommand ServerCommand = null;
    }
#if SECOND_COPY // a second copy: the fuller one is in 009_PublicTools/src/PublicTools (README, "Left out of the build")
    #region connections

    public class SpConnection
    {
        public String ErrMsg = "";
        private SqlConnection _cnnSQL;
        private SqlCommand _cmdSQL;
        private OleDbConnection _cnnOLE;
        private OleDbCommand _cmdOLE;
        private ConnectionType _type;

        
        


        #region structures
        public SpConnection()
        {
        }

        public ConnectionType MyType
        {
            set { _type = value; }

            get { return _type; }
        }
        #endregion

        #region readings
        public DataReader GetTable(String Qry)
        {
            ErrMsg = "";
            if(!CheckConnection()) 
                return null;
            DataTable MyData = new DataTable();
            try
            {
                switch (MyType)
                {
                    case ConnectionType.Access:
                        {
                            OleDbDataAdapter OlDap = new OleDbDataAdapter(Qry, _cnnOLE);
                            OlDap.SelectCommand.CommandTimeout = 600;
                            OlDap.Fill(MyData);
                            break;
                        }
                    default:
                        {
                            SqlDataAdapter SqlDap = new SqlDataAdapter(Qry, _cnnSQL);
                            SqlDap.SelectCommand.CommandTimeout = 600;
                            SqlDap.Fill(MyData);
                            break;
                        }
                }
            }
            catch (Exception Ex)
            {
                ErrMsg = Ex.Message;
                DataAccessing.Reporting.SaveReport(Qry, Ex.Message);
            }

            return new DataReader(MyData);
        }

        private Boolean CheckConnection()
        {
            if(State != System.Data.ConnectionState.Open)
            {
            try
            {
                 SetConnection(MyType, ConnectionString);
            }
            catch (Exception)
            {
 
            }
            }
            return State == System.Data.ConnectionState.Open;
        }
        public String DatabaseName
        {
            get
            {
                switch (MyType)
                {
                    case ConnectionType.Access:
                        {
                            return _cnnOLE.Database;
                        }
                    default:
                        {
                            return _cnnSQL.Database;
                        }
                }

            }
        }

        public System.Data.ConnectionState State
        {
            get
            {
                switch (_type)
                {
                    case ConnectionType.SQL:
                        {
                            return _cnnSQL.State;
                        }
                    default:
                        {
                            return _cnnOLE.State;
                        }
                }
            }
        }
        public Object Connection
        {
            get
            {
                switch (_type)
                {
                    case ConnectionType.SQL:
                        {
                            return _cnnSQL;
                        }
                    default:
                        {
                            return _cnnOLE;
                        }
                }
            }

        }
        public String ConnectionString
        {
            get
            {
                switch (_type)
                {
                    case ConnectionType.SQL:
                        {
                            if (_cnnSQL != null) return _cnnSQL.ConnectionString;
                            else return "";
                        }
                    default:
                        {
                            if (_cnnOLE != null) return _cnnOLE.ConnectionString;
                            else return "";
                        }
                }
            }
        }
        public String SetConnection(ConnectionType Tp, String LocOrServer, String Db, String Usr, String Ps)
        {
            String MyCn = "";
            switch (Tp)
            {
                case ConnectionType.SQL:
                    {
                        if (Usr.Length > 0)
                        {
                            MyCn = new SqlConnectionStringBuilder { Password = Ps, PersistSecurityInfo = true, UserID = Usr, InitialCatalog = Db, DataSource = LocOrServer }.ConnectionString;
                        }
                        else
                        {
                            MyCn = new SqlConnectionStringBuilder { IntegratedSecurity = true, PersistSecurityInfo = false, InitialCatalog = Db, DataSource = LocOrServer }.ConnectionString;
                        }

                        _cnnSQL = new SqlConnection(MyCn);
                        try
                        {
                            _cnnSQL.Open();
                            _cmdSQL = new SqlCommand("", _cnnSQL);
                        }
                        catch (Exception Ex)
                        {
                            return Ex.Message;
                        }
                        break;
                    }


            }
            return "";
        }
        public String SetConnection(ConnectionType Tp, String MyCn)
        {
            switch (Tp)
            {
                case ConnectionType.SQL:
                    {
                        _cnnSQL = new SqlConnection(MyCn);
                        try
                        {
                            _cnnSQL.Open();
                            _cmdSQL = new SqlCommand("", _cnnSQL);
                        }
                        catch (Exception Ex)
                        {
                            DataAccessing.Reporting.SaveReport("Open Local Connection", Ex.Message);
                            return Ex.Message;
                        }
                        break;
                    }

                case ConnectionType.Access:
                    {
                        _cnnOLE = new OleDbConnection(MyCn);
                        try
                        {
                            _cnnOLE.Open();
                            _cmdOLE = new OleDbCommand("", _cnnOLE);
                        }
                        catch (Exception Ex)
                        {
                            return Ex.Message;
                        }
                        break;
                    }
            }
            return "";
        }
        public DataReader GetResult(String Stmnt)
        {
            DataTable MyData = new DataTable();
            String MsgX = "Connection Not Ready";
            try
            {
                switch (_type)
                {

                    case ConnectionType.SQL:
                        {
                            if (CommandSQLReady())
                            {
                                SqlDataAdapter sda = new SqlDataAdapter(Stmnt, _cnnSQL);
                                sda.Fill(MyData);
                                return new DataReader(MyData);
                            }
                            
                            break;
                        }
                    case ConnectionType.Access:
                        {
                            if (CommandOLEReady())
                            {
                                OleDbDataAdapter oda = new OleDbDataAdapter(Stmnt, _cnnOLE);
                                oda.Fill(MyData);
                                return new DataReader(MyData);
                            }
                            break;
                        }

                }




            }
            catch (Exception Ex)
            {
                MsgX = Ex.Message;
            }

            MyData.Columns.Add("Result");
            DataRow MyRow = MyData.NewRow();
            MyRow[0] = MsgX;
            MyData.Rows.Add(MyRow);

            return new DataReader(MyData);
        }
        public String Excute(String Stmnt)
        {
            try
            {
                switch (_type)
                {


                    case ConnectionType.SQL:
                        {
                            if (CommandSQLReady())
                            {
                                _cmdSQL.CommandText = Stmnt;
                                _cmdSQL.CommandTimeout = 120;
                                return "Affected Records : " + _cmdSQL.ExecuteNonQuery().ToString();
                            }
                            else

                                return "Connection Not Ready";
                        }
                    case ConnectionType.Access:
                        {
                            if (CommandOLEReady())
                            {
                                _cmdOLE.CommandText = Stmnt;
                                _cmdOLE.CommandTimeout = 120;
                                return "Affected Records : " + _cmdOLE.ExecuteNonQuery().ToString();
                            }
                            else

                                return "Connection Not Ready";
                        }
                }
            }
            catch (Exception Ex)
            {
                return Ex.Message;
            }


            return "";

        }
        #endregion
        private Boolean CommandSQLReady()
        {
            if (_cmdSQL == null && _cnnSQL != null)
            {
                _cmdSQL = new SqlCommand("", _cnnSQL);
            }
            return _cmdSQL != null;

        }

        private Boolean CommandOLEReady()
        {

            if (_cmdOLE == null && _cnnOLE != null)
            {
                _cmdOLE = new OleDbCommand("", _cnnOLE);

            }

            return _cmdOLE != null;
        }

    }
    public class ConnectionCollection
    {
        public List<DBConnection> Items;
        public ConnectionCollection()
        {
            Items = new List<DBConnection>();
        }

        public SpConnection this[String ItmName]
        {
            get
            {
                ItmName = ItmName.ToLower();
                foreach (DBConnection Ct in Items)
                {
                    if (ItmName == Ct.DBName.ToLower())
                    {
                        return Ct.Connection;
                    }
                }
                return null;
            }
            set
            {
                String MyTxt = ItmName.ToLower();
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].DBName.ToLower() == MyTxt)
                    {
                        Items[i] = new DBConnection(Items[i].DBName, value);
                        return;
                    }
                }
                AddItem(ItmName, value);

            }
        }

        public void AddItem(String DBName, SpConnection Cnn)
        {
            Items.Add(new DBConnection(DBName, Cnn));
        }

    }

    public class ValuesCollection
    {
        public List<StringAndObject> Items;
        public ValuesCollection()
        {
            Items = new List<StringAndObject>();
        }

        public void AddItem(String Vl1, Object Vl2)
        {
            Items.Add(new StringAndObject(Vl1, Vl2));
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public Object Value
        {
            get 
            { 
                if (Items.Count > 0)
                {
                    return Items[0].Value;
                }
                else
                {
                    return null;
                }
            }
        }

        public Object this[String Vl1]
        {
            get
            {
                Vl1 = Vl1.ToLower();
                foreach (StringAndObject Ct in Items)
                {
                    if (Ct.Name.ToLower() == Vl1)
                    {
                        return Ct.Value;
                    }
                }
                return null;
            }
            set
            {
                String MyTxt = Vl1.ToLower();
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].Name.ToLower() == MyTxt)
                    {
                        Items[i] = new StringAndObject(Vl1, value);
                        return;
                    }
                }
                Items.Add(new StringAndObject(Vl1, value));

            }
        }

    }
    public class DataReader
    {
        public DataTable MyData;
        private DataView Dv;
        public int MoveNext()
        {
            if (_rW < MyData.Rows.Count - 1) _rW++;
            return _rW;
        }
        public int MovePrevious()
        {
            if (_rW > 0) _rW--;
            return _rW;
        }
        public int MoveLast()
        {
            if (_rW < MyData.Rows.Count - 1) _rW = MyData.Rows.Count - 1;
            return _rW;
        }
        public int MoveFirst()
        {
            if (MyData.Rows.Count > 0) _rW = 0;
            return _rW;
        }
        public String[] Columns
        {
            get
            {
                List<String> Cl = new List<string>();
                for (int i = 0; i < MyData.Columns.Count; i++)
                {
                    Cl.Add(MyData.Columns[i].ColumnName);
                }
                return Cl.ToArray();

            }
        }
        public int Count
        {
            get
            {
                return MyData.Rows.Count;
            }
            set
            {
                while (value < MyData.Rows.Count)
                {
                    MyData.Rows.RemoveAt(MyData.Rows.Count - 1);
                }
                while (value > MyData.Rows.Count)
                {
                    MyData.Rows.Add();
                }
            }
        }
        public int CurrentRowIndex
        {
            get { return _rW; }
        }
        public DataRow LastRow
        {
            get
            {
                if (MyData.Rows.Count > 0)
                {
                    return MyData.Rows[MyData.Rows.Count - 1];
                }
                else
                {
                    return null;
                }
            }
        }
        public DataRow Row
        {
            get
            {
                if (_rW > -1 && _rW < Count)
                {
                    return MyData.Rows[_rW];
                }
                else
                {
                    return null;
                }
            }
        }
        private int _rW = -1;

        #region structures
        public DataReader(DataTable Db)
        {
            if (Db != null)
            {

                MyData = Db;

            }

        }
        public DataReader(SqlDataReader Rd)
        {
            MyData = new DataTable();
            for (int i = 0; i < Rd.FieldCount; i++)
            {
                MyData.Columns.Add(Rd.GetName(i), Rd.GetFieldType(i));
            }
            while (Rd.Read())
            {
                DataRow NewData = MyData.NewRow();
                for (int i = 0; i < Rd.FieldCount; i++)
                {
                    NewData[i] = Rd[i];
                }
                MyData.Rows.Add(NewData);
            }

            try
            {
                Rd.Close();
            }
            catch
            { }

        }
        #endregion

        #region values by field

        public String GetString(Object Field)
        {
            Object res = this[Field];
            if(res!=null)

                return res.ToString();
            return "";


        }
        public double GetDouble(Object Field)
        {
            Object res = this[Field];
            if (res != null && res.ToString().Trim().Length>0)

                return Convert.ToDouble(res);
            return 0;
        }
        public int GetInt(Object Field)
        {
            return (int)GetDouble(Field);
        }
        public Boolean GetBoolean(Object Field)
        {

            return GetDouble(Field)>0;
        }
        public DateTime? GetDateTime(Object Field)
        {
            Object res = this[Field];
            if (res != null && res.ToString().Trim().Length > 0)

                return Convert.ToDateTime(res);
            return null;

        }
      
        public Object this[Object Field]
        {
            get
            {
                if (Field is int)
                {
                    return MyData.Rows[_rW][Convert.ToInt32(Field)];
                }
                else
                {
                    return MyData.Rows[_rW][Field.ToString()];
                }
            }

            
            set
            {
                if (Field is int)
                {
                    MyData.Rows[_rW][Convert.ToInt32(Field)] = value;
                }
                else
                {
                    MyData.Rows[_rW][Field.ToString()]= value;
                }
            }
        }

        
        #endregion
        public DataReader GetData(String Condition)
        {
            if (Dv == null)
            {
                Dv = new DataView(MyData);
            }
            Dv.RowFilter = Condition;
            return new DataReader(Dv.ToTable());

        }

        public Boolean Read()
        {
            if (_rW < MyData.Rows.Count - 1)
            {
                _rW++;
                return true;
            }

            return false;


        }


    }
    #endregion
#endif
}
