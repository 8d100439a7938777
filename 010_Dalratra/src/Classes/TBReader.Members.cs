// RestaurantTools reads a column's number by its place, RestaurantTablesView.LoadDesign a table's rows whose field holds a value.
using System.Data;

namespace Dalratra.Classes
{
    public partial class TBReader
    {
        /// <summary>The number in the column at ClIndex of the current row, as GetInt(string) reads it by name.</summary>
        public int GetInt(int ClIndex)
        {
            return Dalratra.Classes.Functions.CInt(this[ClIndex]);
        }

        /// <summary>
        /// The rows whose Field holds Value, as a table named Name (the shape of QuickTools3.GetTable(table, field, value) in the
        /// same caller); null when the field is not one of the reader's columns, as GetTable(condition) gives for a bad filter.
        /// </summary>
        public DataTable GetTable(string Name, string Field, int Value)
        {
            DataTable Dt = GetTable("[" + (Field ?? "").Replace("]", "\\]") + "] = " + Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (Dt != null) Dt.TableName = Name;
            return Dt;
        }
    }
}
