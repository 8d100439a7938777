// The statements (formatted with a form's id) that DatabaseVoids.ExportToFile reads a form's backup from; the code does not show them,
// so each holds its own name.
namespace Xtra.Static
{
    internal static class DataBaseStrings
    {
        public const string RecordList = "RecordList";
        public const string GridColumnCount = "GridColumnCount";
        public const string RecordCount = "RecordCount";
        public const string NumericProperty = "NumericProperty";
        public const string GridRecordList = "GridRecordList";
        public const string GridPropertyList = "GridPropertyList";
    }
}
