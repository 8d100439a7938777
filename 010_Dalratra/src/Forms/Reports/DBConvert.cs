// RelationsQuantitiesMonitoring reads its check boxes' values (true/false, 1/0, or text) as booleans.
using System;
using System.Globalization;

namespace Dalratra.Forms.Reports
{
    public static class DBConvert
    {
        public static bool ParseBoolean(object value)
        {
            if (value == null || value is DBNull) return false;
            if (value is bool b) return b;
            string s = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
            if (bool.TryParse(s, out b)) return b;
            double d;
            return double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d) && d != 0;
        }
    }
}
