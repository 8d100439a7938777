// FrmOptions reads a database list row's field as text ("" for a missing field or a null).
using System;
using System.Data;
using System.Globalization;

namespace Dalratra.Forms.Tools
{
    internal static class DR
    {
        public static string GetStr(DataRow row, string column)
        {
            if (row == null || !row.Table.Columns.Contains(column) || row[column] is DBNull) return "";
            return Convert.ToString(row[column], CultureInfo.InvariantCulture);
        }
    }
}
