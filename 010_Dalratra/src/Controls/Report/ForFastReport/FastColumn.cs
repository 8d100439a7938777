// YFastCardViewLoader sets a report item's properties by name (its "name" and a column's "DataType"); a text column's data type
// is the framework's string type.
namespace Dalratra.Controls.Report.ForFastReport
{
    public static class FastStaticDescription
    {
        public const string name = "name";
    }

    public static class FastColumn
    {
        public const string DataType = "DataType";
    }

    public static class FastDataType
    {
        public const string String = "System.String";
    }
}
