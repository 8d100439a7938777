/*
 * Holds a schema model of tables and foreign-key relations, plus the DbCommander used to reach the
 * database. AddTable links the table collection back to this object, which is how each yTableInfo
 * finds DataTools. SetConnection or SetSQLConnection must run before CheckAnBuildObjects or
 * SaveToTable touch the database.
 */
using System;
using System.Data;

namespace DbCommanderClass.Tools
{
   public class yDataInfo
    {
       private yTableInfoCollection Tbls;
       private yForeignKeyInfoCollection Rtlshns;
   
       public DbCommander DataTools = null;

       /// <summary>
       /// The table is looked up by name, ignoring case; an unknown name gives null, and calling
       /// SaveToData on it throws NullReferenceException.
       /// </summary>
       public Boolean SaveToTable(String Tbl, DataTable Dt, String IDFields)
       {
           return Tables[Tbl].SaveToData(Dt, IDFields);
       }

       public yDataInfo()
       {
           Tbls = new yTableInfoCollection();
           Rtlshns = new yForeignKeyInfoCollection();
       }
       
       public yTableInfo AddTable(String TblName,String Description)
       {
           return Tbls.AddTable( TblName,Description, this);
       }
       public yTableInfo GetTable(String Tbl)
       {
           return Tables[Tbl];
       }


       /// <summary>
       /// Compares ignoring case and returns the first match, or null.
       /// </summary>
       public yTableInfo GetTableByDescription(String Dsc)
       {
           Dsc = Dsc.ToLowerInvariant();
           foreach (yTableInfo Tb in Tables)
           { 
               if(Tb.Description.ToLowerInvariant()==Dsc)
                   return Tb;
           }
           return null;
       }

       public yTableInfoCollection Tables
       {
           get { return Tbls; }
       }

       public void SetConnection(yConnectionType Tp, String Param01)
       { DataTools = new DbCommander(Tp, Param01); }

       public void SetSQLConnection(String ServerName, String DbName, String UsrName, String Pswrd)
       {
           DataTools=new DbCommander(yConnectionType.SQL,ServerName,DbName,UsrName,Pswrd);
       }

       

       public yForeignKeyInfoCollection Relations
       {
           get { return Rtlshns; }
       }


       /// <summary>
       /// Runs CheckInData on each table in the order added; each table does nothing while
       /// DataTools is null.
       /// </summary>
       public void CheckAnBuildObjects()
       {
           foreach (yTableInfo Tb in Tbls)
               Tb.CheckInData();
       }

    }
}
