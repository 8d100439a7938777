// Missing class of 010 (declared nowhere in the tree), written from its call sites: DatabaseValues writes a view source with
// markers, "... Where X_GroupID=@I And X_EditStyle=@S ...", and FixSql.Bracket puts the values in: @I takes the first value
// as a number, @S the second as a quoted text.
using System;
using System.Globalization;

namespace Dalratra.Classes
{
    internal static class FixSql
    {
        public static string Bracket(string sql, object number, object text)
        {
            long n;
            string i = long.TryParse(Convert.ToString(number, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out n)
                ? n.ToString(CultureInfo.InvariantCulture) : "0";
            string s = "'" + Convert.ToString(text, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
            return sql.Replace("@I", i).Replace("@S", s);
        }
    }
}
