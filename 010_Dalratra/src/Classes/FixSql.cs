// DatabaseValues writes a source with markers, "... Where X_GroupID=@I And X_EditStyle=@S ..." or "Language=@E", and
// FixSql.Bracket puts the values in, in the markers' order: @I takes a value as a number, @S as a quoted text, @E as it is (an
// expression).
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Dalratra.Classes
{
    internal static class FixSql
    {
        public static string Bracket(string sql, params object[] values)
        {
            int next = 0;
            return Regex.Replace(sql, "@[ISE]", m =>
            {
                object v = next < values.Length ? values[next++] : null;
                string s = Convert.ToString(v, CultureInfo.InvariantCulture) ?? "";
                switch (m.Value[1])
                {
                    case 'I':
                        long n;
                        return long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n.ToString(CultureInfo.InvariantCulture) : "0";
                    case 'S':
                        return "'" + s.Replace("'", "''") + "'";
                    default:
                        return s;
                }
            });
        }
    }
}
