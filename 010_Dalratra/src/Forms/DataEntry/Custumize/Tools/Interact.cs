// PropertiesGridControler reads a value as text.
using System;
using System.Globalization;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    internal static class Interact
    {
        public static string CString(object value)
        {
            return value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
