// The statement that finds a record's guide by another field ("the order guide is looked up by its OrderNo") and the
// statement that reads one field of the record a guide names ("sections whose Permanence field is above zero"). The value
// is the statement's [@1] parameter (Functions.GetString(statement, value, null, type)); the names go bracketed.
namespace Dalratra.Classes
{
    public static class SelectStatementBuilder
    {
        /// <summary>SELECT the guide column of Table's record whose Field holds the [@1] value.</summary>
        public static string FormGuide(string Table, string Field, string GuideColumn)
        {
            return "SELECT " + Name(GuideColumn) + " FROM " + Name(Table) + " WHERE " + Name(Field) + " = [@1]";
        }

        /// <summary>SELECT Field of Table's record whose guide column holds the [@1] guide.</summary>
        public static string FieldValueForGuide(string Table, string GuideColumn, string Field)
        {
            return "SELECT " + Name(Field) + " FROM " + Name(Table) + " WHERE " + Name(GuideColumn) + " = [@1]";
        }

        private static string Name(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }
    }
}
