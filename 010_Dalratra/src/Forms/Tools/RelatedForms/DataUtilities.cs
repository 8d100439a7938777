// Before FrmExportData writes a table out, an empty cell of the named column (a date) becomes a blank instead of a null: the
// column is carried over as text.
using System;
using System.Data;
using System.Globalization;

namespace Dalratra.Forms.Tools.RelatedForms
{
    internal static class DataUtilities
    {
        public static void FillDataTableWithBlanks(DataTable table, string column)
        {
            if (table == null || !table.Columns.Contains(column)) return;
            DataColumn old = table.Columns[column];
            if (old.DataType != typeof(string))
            {
                var text = new DataColumn(column + "\u0001", typeof(string));
                table.Columns.Add(text);
                foreach (DataRow row in table.Rows)
                    row[text] = row[old] is DBNull ? "" : Convert.ToString(row[old], CultureInfo.CurrentCulture);
                int ordinal = old.Ordinal;
                table.Columns.Remove(old);
                text.ColumnName = column;
                text.SetOrdinal(ordinal);
                return;
            }
            foreach (DataRow row in table.Rows)
                if (row[old] is DBNull) row[old] = "";
        }
    }
}
