using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DbCommanderClass.Tools
{
    public class DataReader
    {
        public DataTable MyData;

        public DataReader(DataTable Dt)
        {
            MyData = Dt;
        }
    }

    public static class DataStatics
    {
        /// <summary>
        /// The values, one a line, protected for the current user (ProtectedData), as Base64.
        /// </summary>
        public static String GetFastEncrypt(String[] Values)
        {
            byte[] Plain = Encoding.UTF8.GetBytes(String.Join("\n", Values));
            return Convert.ToBase64String(ProtectedData.Protect(Plain, null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// Writes the values, encrypted as GetFastEncrypt does, to the file (replaced if it exists).
        /// </summary>
        public static void ExportDataToFile(String[] Values, String FileName)
        {
            File.WriteAllText(FileName, GetFastEncrypt(Values));
        }

        /// <summary>
        /// Reads the first table of an XML data file. A missing or unreadable file gives null.
        /// </summary>
        public static DataReader ImportFromXml(String FileName)
        {
            if (!File.Exists(FileName))
                return null;
            try
            {
                DataSet Ds = new DataSet();
                Ds.ReadXml(FileName);
                if (Ds.Tables.Count == 0)
                    return null;
                return new DataReader(Ds.Tables[0]);
            }
            catch { return null; }
        }

        /// <summary>
        /// Values become escaped literals, because the statements are run as text.
        /// </summary>
        private static String SqlValue(Object Vl)
        {
            if (Vl == null || Vl is DBNull)
                return "Null";
            if (Vl is Boolean)
                return ((Boolean)Vl) ? "1" : "0";
            if (Vl is DateTime)
                return "'" + ((DateTime)Vl).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            if (Vl is Byte || Vl is Int16 || Vl is Int32 || Vl is Int64 || Vl is Single || Vl is Double || Vl is Decimal)
                return Convert.ToString(Vl, CultureInfo.InvariantCulture);
            return "N'" + Vl.ToString().Replace("'", "''") + "'";
        }

        private static String SqlName(String Nm)
        {
            return "[" + Nm.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// The conditions joined by And; a null value is tested with Is Null.
        /// </summary>
        public static String GetCondidion(List<yConditionInfo> Params, yConnectionType CnnType)
        {
            String Result = "";
            foreach (yConditionInfo Cn in Params)
            {
                if (Result.Length > 0)
                    Result += " And ";
                if (Cn.Value == null || Cn.Value is DBNull)
                    Result += SqlName(Cn.FieldName) + " Is Null";
                else
                    Result += SqlName(Cn.FieldName) + "=" + SqlValue(Cn.Value);
            }
            return Result;
        }

        public static String GetInsertValuesStatement(String Tbl, List<ObjectValue> Values, yConnectionType CnnType)
        {
            if (Values.Count == 0)
                return "";
            String Flds = "";
            String Vls = "";
            foreach (ObjectValue Vl in Values)
            {
                if (Flds.Length > 0)
                {
                    Flds += ",";
                    Vls += ",";
                }
                Flds += SqlName(Vl.Name);
                Vls += SqlValue(Vl.Value);
            }
            return "Insert Into " + Tbl + " (" + Flds + ") Values (" + Vls + ")";
        }
    }
}
