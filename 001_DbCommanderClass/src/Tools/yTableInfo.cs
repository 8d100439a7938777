/*
 * Describes one table's columns and turns that description into SQL Server DDL and DML, run
 * through the owning yDataInfo's DbCommander. The column helpers append yColumnInfo entries.
 * CheckInData then queries sysobjects and syscolumns to either create the table or add missing
 * columns. SaveToData writes DataTable rows by deleting rows that match key fields and then
 * inserting, while GetData builds a Select with optional conditions. The table reaches its
 * connection through the collection's Data field, which yTableInfoCollection.AddTable sets.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DbCommanderClass.Tools
{
    public class yTableInfo
    {
        private System.String _nme = "";
        public System.String Name
        {
            get { return _nme; }
            set { _nme = value; }
        }
        public System.String Description = "";
        private yColumnInfoCollection Flds;
        private yTableInfoCollection Tables;

        /// <summary>
        /// AddColumn arguments are name, type, size, allow-null, identity flag, default, text and
        /// primary flag; this column has no default, no identity and no key.
        /// </summary>
        public yColumnInfo AddNText(System.String fName, int fSize, System.Boolean fAllowNull)
        {
            return Flds.AddColumn(fName, yDataType.NVarchar, fSize, fAllowNull, 0, "", "", false);
        }
        public yColumnInfo AddText(System.String fName, int fSize, System.Boolean fAllowNull,System.Boolean MultiLang)
        {
            return Flds.AddColumn(fName, MultiLang?yDataType.NVarchar:yDataType.Varchar, fSize, fAllowNull, 0, "", "", false);
        }
        public yColumnInfo AddText(System.String fName, int fSize, System.String fDefValue,System.Boolean fAllowNull, System.Boolean MultiLang)
        {
            return Flds.AddColumn(fName, MultiLang ? yDataType.NVarchar : yDataType.Varchar, fSize, fAllowNull, 0, fDefValue, "", false);
        }
        /// <summary>
        /// Always NOT NULL with default "0", which GetFieldType emits as DEFAULT (0).
        /// </summary>
        public yColumnInfo AddBoolean(string fName)
        {
            return Flds.AddColumn(fName, yDataType.Boolean, 0, false, 0, "0", "", false);
        }
        public yColumnInfo AddIntger(string fName, int fSize)
        {
            return AddIntger(fName, fSize, false, false, false);
        }
        public yColumnInfo AddIntger(string fName, int fSize, System.Boolean fAllowNull, System.Boolean AsIdentity, System.Boolean IsPrimary)
        {
            // A non-nullable integer gets default "0", so it is emitted with a DEFAULT (0)
            // constraint unless it is an identity column.
            return AddIntger(fName, fSize, fAllowNull, fAllowNull ? "" : "0", AsIdentity, IsPrimary, "");
        }
        public yColumnInfo AddIntger(string fName, int fSize, System.Boolean fAllowNull, System.String ColDefaultValue, System.Boolean AsIdentity, System.Boolean IsPrimary,String ColText)
        {
            // AsIdentity becomes 1 or 0; GetFieldType adds IDENTITY (1, 1) for 1 and then skips
            // the default constraint.
            return Flds.AddColumn(fName, yDataType.Integer, fSize, fAllowNull, Convert.ToByte( AsIdentity), ColDefaultValue, ColText, IsPrimary);
        }
        /// <summary>
        /// Size 2 maps to [smallint] in GetFieldType.
        /// </summary>
        public yColumnInfo AddSmallIntger(string fName, int fSize)
        {
            return AddIntger(fName, 2);
        }
        /// <summary>
        /// Size 1 maps to [tinyint] in GetFieldType.
        /// </summary>
        public yColumnInfo AddTinyIntger(string fName, int fSize)
        {
            return AddIntger(fName, 1);
        }
        public yColumnInfoCollection Cols
        {
            get { return Flds; }
        }
        public yTableInfo(System.String _name, String _Description, yTableInfoCollection Tbls)
        {
            Flds = new yColumnInfoCollection();
            Tables = Tbls;
            _nme = _name;
            Description = _Description;
        }

        private DbCommander DataTools { get { return Data.DataTools; } }
        /// <summary>
        /// Checks only that a commander exists, not that it is connected.
        /// </summary>
        private bool IsReady 
        {
            get 
            {
                if (DataTools == null)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Doubles single quotes so a name can sit inside a quoted literal, for example O'Neil
        /// becomes O''Neil.
        /// </summary>
        private static String SqlLiteral(String Vl)
        {
            return Vl == null ? null : Vl.Replace("'", "''");
        }

        /// <summary>
        /// For SQL this counts sysobjects rows with this name. Access builds no statement, so the
        /// query only runs when Functions.NoValue reports a value.
        /// </summary>
        public bool ExistsInData()
        {
            String Stmnt = "";
            switch (DataTools.ConnetionType)
            {
                case yConnectionType.SQL:
                    Stmnt = "Select Count(*) From sysobjects Where Name=N'"+SqlLiteral(Name)+"'";
                    break;
                case yConnectionType.Access:
            //Access
                    break;
            }
            if (!Functions.NoValue( Stmnt))
                return DataTools.GetNumber(Stmnt) > 0;
            else
                return false;

        }

        /// <summary>
        /// Integer sizes map as follows: above 4 is bigint, 3 to 4 is int, 2 is smallint, and 1 or
        /// less is tinyint; for example Size 4 gives [int].
        /// </summary>
        private String GetFieldType(yColumnInfo Fw)
        {
            String Result = " \n [" + Fw.ColumnName + "] ";

            switch (Fw.ColumnsType)
            {
                case yDataType.Integer:
                    if (Fw.Size > 4)
                        Result += "[bigint]";
                    else if (Fw.Size > 2)
                        Result += "[int]";
                    else if (Fw.Size > 1)
                        Result += "[smallint]";
                    else
                        Result += "[tinyint]";
                    if (Fw.Identity > 0)
                        Result +=" IDENTITY (1, 1) "; 
                    break;
                case yDataType.Varchar:
                case yDataType.NVarchar:
                    // The enum name is written as the type, so Size 50 gives [NVarchar] (50) and
                    // Size 0 gives (max).
                    Result += "[" + Fw.ColumnsType +"] (";
                    Result += (Fw.Size > 0) ? Fw.Size.ToString() : "max";
                    Result += ")";
                    break;
                case yDataType.Boolean:
                    Result += "[bit]";
                    break;
            }
            if (!Fw.AllowNull)
                Result += " Not ";
            Result +=" Null ";
            
            // The default text is inserted unquoted, so text defaults must carry their own quotes;
            // the constraint is named DF_<table>_<column>.
            if (Fw.Identity < 1 )
                if(!Functions.NoValue( Fw.DefaultValue))
                    Result += " CONSTRAINT [DF_" + Name + "_" + Fw.ColumnName + "] DEFAULT (" + Fw.DefaultValue + ") ";
            
            return Result;
        }

        public String GenerateBuildStatement()
        {
            String Result = "";
            String PrimaryKet="";
            switch (DataTools.ConnetionType)
            {
                case yConnectionType.SQL:
                    Result = "CREATE TABLE [dbo].[" + Name + "] (";
                    foreach (yColumnInfo Fw in Cols)
                    {
                        // PrimaryKet keeps the last column flagged IsPrimary, so only one column
                        // becomes the clustered key.
                        if (Fw.IsPrimary)
                            PrimaryKet = Fw.ColumnName;
                        Result += GetFieldType(Fw) + ",";
                    }
                   
                    Result += "\n \tCONSTRAINT [PK_"+Name+"] PRIMARY KEY  CLUSTERED " +
                        "\n\t    (\n\t    \t[" + PrimaryKet + "]\n \t)  ON [PRIMARY] ," +
                        "\n) ON [PRIMARY]";
                    break;
                case yConnectionType.Access:
            
                    break;
            }
            return Result;
        }

        /// <summary>
        /// Finds the table's id in sysobjects by name and counts its syscolumns rows with this
        /// column's name; for non-SQL types it returns false.
        /// </summary>
        private bool ColumnExists(yColumnInfo Fw)
        {
            String Stmnt = "";
            switch (DataTools.ConnetionType)
            {
                case yConnectionType.SQL:
                    Stmnt = "Select COUNT(*) From syscolumns where id=(Select id From sysobjects where name='" +
                        SqlLiteral(Name) + "') And name='" + SqlLiteral(Fw.ColumnName) + "'";
                    break;
            }
            if (!Functions.NoValue( Stmnt))
                return DataTools.GetNumber(Stmnt) > 0;
            else
                return false;
        }

        /// <summary>
        /// An existing table only gains columns missing from the database; existing columns are
        /// never altered or dropped. A missing table is created in full. Execute results are not
        /// checked.
        /// </summary>
        public void CheckInData()
        {
            if (!IsReady)
                return;

            if (ExistsInData())
            {
               foreach (yColumnInfo Fw in Cols)
               {
                   if (!ColumnExists(Fw))
                   {
                       String Stmt = "Alter Table " + Name + " Add " + GetFieldType(Fw);
                       DataTools.Execute(Stmt);
                   }
               }
            }
            else
            {
                DataTools.Execute(GenerateBuildStatement());
            }
        }


        public yDataInfo Data { get { return Tables.Data; } }

        /// <summary>
        /// IDFields is a comma-separated list such as "Id,Lang", which yields two conditions using
        /// this row's values. Names are not trimmed, so "Id, Lang" looks up " Lang" and throws.
        /// </summary>
        public String GetDeleteUniqueFieldsStatement(DataRow Rw, String IDFields)
        {
            List<yConditionInfo> ConditionFields = new List<yConditionInfo>();

            foreach (string FName in IDFields.Split(','))
            {
                if (Rw.Table.Columns.IndexOf(FName) < 0)
                    throw (new Exception("Field Not Found:" + FName));
                ConditionFields.Add(new yConditionInfo(FName, Rw[FName]));
            }

            return DataStatics.GetCondidion(ConditionFields, Data.DataTools.ConnetionType);
        }

        
        /// <summary>
        /// Keeps only columns present in both the model and the DataTable, in model order; extra
        /// DataTable columns are ignored.
        /// </summary>
        private List<ObjectValue> GetValuesFromDataRow(DataRow Rw)
        {
            List<ObjectValue> Vl = new List<ObjectValue>();
            foreach (yColumnInfo Cl in Cols)
            {
                if (Rw.Table.Columns.IndexOf(Cl.ColumnName) > -1)
                    Vl.Add(new ObjectValue(Cl.ColumnName, Rw[Cl.ColumnName]));
            }
            return Vl;
        }

 

        /// <summary>
        /// Null input returns false. Otherwise each row is replaced by a delete followed by an
        /// insert, sent as separate statements. The method returns true whatever those statements
        /// return, including for an empty table.
        /// </summary>
        public Boolean SaveToData(DataTable Dt, String IDFields)
        {
            if (Dt == null)
                return false;
            else
            {
                String CndStatement;
                foreach (DataRow Rw in Dt.Rows)
                {
                    CndStatement = GetDeleteUniqueFieldsStatement(Rw,IDFields);
                    if (!Functions.NoValue(CndStatement))
                        Data.DataTools.Execute("Delete From " + Name + " Where " + CndStatement);
                    CndStatement = DataStatics.GetInsertValuesStatement(Name, GetValuesFromDataRow(Rw), Data.DataTools.ConnetionType);
                    if (!Functions.NoValue(CndStatement))
                        Data.DataTools.Execute(CndStatement);
                }
                return true;
            }

        }

        public DataTable GetData(String ConditionFld,Object ConditionVlu,yConnectionType CnnType)
        {
            List<yConditionInfo> Params = new List<yConditionInfo>();
            Params.Add(new yConditionInfo(ConditionFld,ConditionVlu));
            return GetData(Params, CnnType);
        }

        /// <summary>
        /// The dialect comes from CnnType, not from DataTools.ConnetionType; only SQL builds a
        /// statement, and other types return null.
        /// </summary>
        public DataTable GetData(List<yConditionInfo> Params, yConnectionType CnnType)
        {
            String Cnd = DataStatics.GetCondidion(Params, CnnType);
            String Stmnt = "";
            switch (CnnType)
            {
                case yConnectionType.SQL:
                    Stmnt ="Select * From "+Name;
                    if(!Functions.NoValue(Cnd))
                        Stmnt+=" Where "+Cnd;
                    break;
            }
            if(!Functions.NoValue(Stmnt))
            return Data.DataTools.GetTable(Stmnt);
            return null;
        }
    }
}
