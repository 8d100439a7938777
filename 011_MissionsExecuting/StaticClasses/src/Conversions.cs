using System;
using System.Globalization;

namespace StaticClasses
{
    /// <summary>
    /// Text keys: trimmed and lower-cased, so that names compare with their ToLower() forms.
    /// </summary>
    public static class T
    {
        public static string Trim(string _text)
        {
            return _text == null ? "" : _text.Trim().ToLower();
        }
    }

    /// <summary>
    /// Text of any value: null and DBNull give "".
    /// </summary>
    public static class TS
    {
        public static string ToString(object _value)
        {
            if (_value == null || Convert.IsDBNull(_value)) return "";
            return Convert.ToString(_value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Number of any value: null, DBNull and text that is no number give 0.
    /// </summary>
    public static class F
    {
        public static double ToDouble(object _value)
        {
            if (_value == null || Convert.IsDBNull(_value)) return 0;
            double d;
            if (_value is string)
                return double.TryParse((string)_value, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0;
            return Convert.ToDouble(_value, CultureInfo.InvariantCulture);
        }
    }

    public static class StringExtensions
    {
        /// <summary>
        /// string.Format with the text as the pattern: "{0}: {1}".F("Event", x).
        /// </summary>
        public static string F(this string _format, params object[] _args)
        {
            return string.Format(_format, _args);
        }
    }
}
