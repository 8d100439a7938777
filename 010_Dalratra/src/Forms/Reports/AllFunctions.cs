// AgentStatementNew reads its option boxes and conditions through these conversions.
using System;
using System.Globalization;

namespace Dalratra.Forms.Reports
{
    internal static class AllFunctions
    {
        /// <summary>The value as a boolean (true/false, a non-zero number); null, DBNull or other text give the default.</summary>
        public static bool ConvertObjectToBool(object value, bool defaultValue)
        {
            if (value == null || value is DBNull) return defaultValue;
            if (value is bool b) return b;
            string s = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
            if (bool.TryParse(s, out b)) return b;
            double d;
            if (double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d)) return d != 0;
            return defaultValue;
        }

        /// <summary>The value as text; null and DBNull give "".</summary>
        public static string ConvertObjectToString(object value)
        {
            return value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
