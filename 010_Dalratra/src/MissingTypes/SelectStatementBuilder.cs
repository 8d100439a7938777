// Missing class of 010 (declared nowhere in the tree), written from its call sites in DatabaseVoids.8 (RunCommand): the
// statement that finds a record's guide by another field ("the order guide is looked up by its OrderNo") and the statement
// that reads one field of the record a guide names ("sections whose Permanence field is above zero"). The program's Functions
// take statements as text, so the value goes in as a quoted literal and the names bracketed.
namespace Dalratra.Classes
{
    public static class SelectStatementBuilder
    {
        /// <summary>SELECT the guide column of Table's record whose Field holds Value.</summary>
        public static string FormGuide(string Table, string Value, string Field, string GuideColumn)
        {
            return "SELECT " + Name(GuideColumn) + " FROM " + Name(Table) + " WHERE " + Name(Field) + " = " + Literal(Value);
        }

        /// <summary>SELECT Field of Table's record whose guide column holds Guide.</summary>
        public static string FieldValueForGuide(string Table, string Guide, string GuideColumn, string Field)
        {
            return "SELECT " + Name(Field) + " FROM " + Name(Table) + " WHERE " + Name(GuideColumn) + " = " + Literal(Guide);
        }

        private static string Name(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        private static string Literal(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }
    }
}
