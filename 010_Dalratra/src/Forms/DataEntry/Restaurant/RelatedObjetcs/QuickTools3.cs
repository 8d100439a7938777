// The reads RestaurantTablesView.LoadDesign takes a floor's picture, its tables and their properties with
// (the rows of a table whose field holds a value, optionally ordered). Written from those calls; the value goes as an SQL parameter.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs
{
    public static class QuickTools3
    {
        /// <summary>The rows of Table whose Field holds Value, each as a name/value collection (LoadDesign reads the first one's PicFilePath).</summary>
        public static List<StringAndObjectCollection> GetTable(string Table, string Field, object Value)
        {
            return GetTable(Table, Field, Value, null, 0);
        }

        /// <summary>
        /// The same rows ordered by OrderBy (column names, or a column's place: the 1 LoadDesign gives is the first column).
        /// Kind: nothing at its call sites shows what it does, so it is not read.
        /// </summary>
        public static List<StringAndObjectCollection> GetTable(string Table, string Field, object Value, object OrderBy, int Kind)
        {
            DataTable Dt = new DataTable();
            using (SqlDataAdapter Ad = new SqlDataAdapter(GetSqlBiObjectsCall(Table, Field, Value, OrderBy, Kind)))
                Ad.Fill(Dt);
            List<StringAndObjectCollection> Rows = new List<StringAndObjectCollection>();
            foreach (DataRow Dr in Dt.Rows)
            {
                StringAndObjectCollection Row = new StringAndObjectCollection();
                foreach (DataColumn Dc in Dt.Columns)
                    Row[Dc.ColumnName] = Dr[Dc];
                Rows.Add(Row);
            }
            return Rows;
        }

        /// <summary>
        /// The read of Table's rows whose Field holds Value, ordered by OrderBy when it is given, as a command on the program's
        /// connection with the value as a parameter (Functions.GetTBReader reads it). Kind: nothing at its call sites shows what
        /// it does, so it is not read.
        /// </summary>
        public static SqlCommand GetSqlBiObjectsCall(string Table, string Field, object Value, object OrderBy, int Kind)
        {
            string Order = Functions.NoText(OrderBy) ? "" : " ORDER BY " + Functions.CString(OrderBy);
            SqlCommand Cm = new SqlCommand("SELECT * FROM " + Table + " WHERE [" + (Field ?? "").Replace("]", "]]") + "] = @V0" + Order, Statics.DataConnection);
            Cm.Parameters.AddWithValue("@V0", Value ?? DBNull.Value);
            return Cm;
        }
    }
}
