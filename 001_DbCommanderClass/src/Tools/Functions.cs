using System;
using System.Globalization;

namespace DbCommanderClass.Tools
{
    public static class Functions
    {
        /// <summary>
        /// Null, DBNull and blank text count as no value.
        /// </summary>
        public static Boolean NoValue(Object Vl)
        {
            if (Vl == null || Vl is DBNull)
                return true;
            return Vl.ToString().Trim().Length == 0;
        }

        /// <summary>
        /// No value or text that is not a number gives 0.
        /// </summary>
        public static Double CDouble(Object Vl)
        {
            if (NoValue(Vl))
                return 0d;
            if (Vl is IConvertible && !(Vl is String))
                try { return Convert.ToDouble(Vl, CultureInfo.InvariantCulture); }
                catch { return 0d; }
            Double Rt;
            if (Double.TryParse(Vl.ToString().Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out Rt))
                return Rt;
            return 0d;
        }

        public static String CString(Object Vl)
        {
            if (Vl == null || Vl is DBNull)
                return "";
            return Vl.ToString();
        }
    }
}
