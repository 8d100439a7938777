// FastCardPrint (as DL) builds its ReportTemplates rows with it: Cols for Functions.InsertValues' name/value form, Set
// and Delete for Functions.ExcuteThis. New SQL, so the values go as parameters.
using System.Data.SqlClient;
using Dalratra.Classes;

namespace MiniXtra
{
    public static class FormFunctions
    {
        /// <summary>Field names and values, in turn (name, value, name, value...), as InsertValues(int, table, items) takes them.</summary>
        public static object[] Cols(string[] NamesAndValues)
        {
            return NamesAndValues;
        }

        /// <summary>UPDATE table SET field = value WHERE keyField = key.</summary>
        public static SqlCommand Set(string Table, string Field, object Value, string KeyField, object Key)
        {
            SqlCommand Cm = new SqlCommand("UPDATE " + Table + " SET [" + Field.Replace("]", "]]") + "] = @V0 WHERE [" + KeyField.Replace("]", "]]") + "] = @K0", Statics.DataConnection);
            Cm.Parameters.AddWithValue("@V0", Value ?? System.DBNull.Value);
            Cm.Parameters.AddWithValue("@K0", Key ?? System.DBNull.Value);
            return Cm;
        }

        /// <summary>DELETE FROM table WHERE keyField = key.</summary>
        public static SqlCommand Delete(string Table, string KeyField, object Key)
        {
            SqlCommand Cm = new SqlCommand("DELETE FROM " + Table + " WHERE [" + KeyField.Replace("]", "]]") + "] = @K0", Statics.DataConnection);
            Cm.Parameters.AddWithValue("@K0", Key ?? System.DBNull.Value);
            return Cm;
        }
    }
}
