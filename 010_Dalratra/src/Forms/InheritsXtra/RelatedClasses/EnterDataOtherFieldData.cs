// DataEntryMethods builds the column list and the value list of a record's extra fields, joined by OtherFieldSeperator; a text
// value goes in quoted.
namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
    public static class EnterDataOtherFieldData
    {
        public const string OtherFieldSeperator = ",";

        /// <summary>The value as it stands in the value list: a number as it is, anything else quoted (quotes doubled).</summary>
        public static string FormatOtherFieldData(object value, int controlType)
        {
            string s = value == null ? "" : value.ToString();
            if (controlType == (int)Dalratra.Classes.ControlType.NumberBox) return s;
            return "N'" + s.Replace("'", "''") + "'";
        }
    }
}
