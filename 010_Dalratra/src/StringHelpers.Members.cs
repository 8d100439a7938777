// Members of StringHelpers that the controls call on a text and no piece declares (ControlsLibraries, EnterComboData,
// XtrGridTools): a name joined to the next word, the place of a part, the upper-cased trimmed text, a part cut where it
// fits, "" for null, a replacement by any value's text, a value's text for a quoted SQL literal, and a stored
// number as a byte.
using System;
using System.Globalization;

namespace Dalratra
{
    public static partial class StringHelpers
    {
        public static string AddWord(this string value, string word) { return (value ?? "") + word; }

        public static int Find(this string value, string part) { return (value ?? "").IndexOf(part, StringComparison.Ordinal); }

        public static int Find(this string value, string part, int start) { return (value ?? "").IndexOf(part, start, StringComparison.Ordinal); }

        public static string MkUPrStTrim(this string value) { return (value ?? "").ToUpper().Trim(); }

        /// <summary>The part from start, length long, cut at the end of the text; "" when start is outside it.</summary>
        public static string SubstringS(this string value, int start, int length)
        {
            if (value == null || start < 0 || start >= value.Length || length <= 0) return "";
            return value.Substring(start, Math.Min(length, value.Length - start));
        }

        public static string Fstr(this string value) { return value ?? ""; }

        public static string ToStr(this string value) { return value ?? ""; }

        public static string FReplace(this string value, string part, object replacement)
        {
            return (value ?? "").Replace(part, Convert.ToString(replacement, CultureInfo.CurrentCulture) ?? "");
        }

        /// <summary>The value's text made safe inside a quoted SQL literal (quotes doubled).</summary>
        public static string FixDBString(this object value)
        {
            return (Convert.ToString(value, CultureInfo.CurrentCulture) ?? "").Replace("'", "''");
        }

        public static byte To_Byte(this object value)
        {
            if (value == null || value is DBNull) return 0;
            return Convert.ToByte(value, CultureInfo.InvariantCulture);
        }

        /// <summary>A report parameter's name as ReportBuilder compares it: trimmed and upper-cased; null stays null.</summary>
        public static string RP_(this string value) { return value == null ? null : value.Trim().ToUpper(); }

        /// <summary>The text as a Like pattern that matches only itself: the pattern characters * ? # [ are bracketed.</summary>
        public static string LP_(this string value)
        {
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            foreach (char c in value ?? "") { if (c == '*' || c == '?' || c == '#' || c == '[') b.Append('[').Append(c).Append(']'); else b.Append(c); }
            return b.ToString();
        }

        /// <summary>The number rounded to a whole number (FrmHRContract.ContractEvents sets a whole-number box from it).</summary>
        public static double Round(this double value) { return Math.Round(value); }

        /// <summary>Whether two texts are the same, case ignored (ExternalMissions compares trimmed mission names, beside TrimXtra).</summary>
        public static bool EqualsXtra(this string value, string other) { return string.Equals(value ?? "", other ?? "", StringComparison.OrdinalIgnoreCase); }

        // AccountConformities reads a description through Simple(); nothing shows what it changes, so it gives the text as it is ("" for null).
        public static string Simple(this string value) { return value ?? ""; }

        // DesignerFormV2 compares extra-option names through NoTemplate(); nothing at its call sites shows what it does, so it gives the text as it is ("" for null).
        public static string NoTemplate(this string value) { return value ?? ""; }

        // PropertiesGridControler.PopulateOptions adds the narrower category lookup when a card's MainID's GetListIndex() is above 5; nothing at its call sites shows what it does, so it gives 0.
        public static int GetListIndex(this string value) { return 0; }
    }
}
