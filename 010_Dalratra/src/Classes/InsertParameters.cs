// The field and value lists the data controls add to DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving), which
// ends in "Insert into table(fields) values(values)": pieces joined by ",", text quoted as SaveDataFormMainTable quotes it.
using System.Globalization;

namespace Dalratra.Classes
{
    public static class InsertParameters
    {
        /// <summary>Appends field and value, each after a "," when its list has text and does not end with one.</summary>
        public static void Add(ref string Flds, ref string Vls, string field, string sqlValue)
        {
            if (Flds.Length > 0 && !Flds.EndsWith(",")) Flds += ",";
            if (Vls.Length > 0 && !Vls.EndsWith(",")) Vls += ",";
            Flds += field;
            Vls += sqlValue;
        }

        /// <summary>A text value in quotes, its quotes doubled.</summary>
        public static string Text(object value)
        {
            return "'" + (value == null ? "" : value.ToString()).Replace("'", "''") + "'";
        }

        /// <summary>A number as SQL reads it (invariant culture).</summary>
        public static string Number(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
