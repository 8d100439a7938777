namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
    /// <summary>
    /// Swaps a separator character in a value for a private one before the value is joined
    /// with that separator (PrivateToSql), and back (SqlToPrivate).
    /// </summary>
    public static class RplimentData
    {
        public enum Direction
        {
            PrivateToSql,
            SqlToPrivate
        }

        public static string ConvertStrForSql(string value, string separator, string privateChar, Direction direction)
        {
            if (value == null) return "";
            return direction == Direction.PrivateToSql ? value.Replace(separator, privateChar) : value.Replace(privateChar, separator);
        }
    }
}
