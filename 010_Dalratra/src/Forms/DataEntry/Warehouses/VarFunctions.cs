using System;
using System.Data;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    /// <summary>
    /// Reads one field of a data row; a missing row or column, or a null value, gives the default.
    /// </summary>
    public static class VarFunctions
    {
        public static object ReadDataRow(DataRow row, object field, object defaultValue)
        {
            if (row == null || field == null) return defaultValue;
            object value;
            if (field is int)
            {
                int index = (int)field;
                if (index < 0 || index >= row.Table.Columns.Count) return defaultValue;
                value = row[index];
            }
            else
            {
                string name = Convert.ToString(field);
                if (!row.Table.Columns.Contains(name)) return defaultValue;
                value = row[name];
            }
            return value == null || value == DBNull.Value ? defaultValue : value;
        }
    }
}
