// The helpers that the code calls on a value (`Eq.UCase()`, `Tx.Mid(i, 1)`, `Stmnt.SqlCoated()`, `TBL.TrueId()`,
// `Ctl.Is(typeof(...))`, ...). A null string counts as empty; positions start at 0, as in string.Substring.
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Dalratra
{
    public static partial class StringHelpers
    {
        /// <summary>The text, or "" for null.</summary>
        public static string NoNull(this string value) { return value ?? ""; }

        public static string UCase(this string value) { return (value ?? "").ToUpper(); }

        public static string LCase(this string value) { return (value ?? "").ToLower(); }

        public static int Len(this string value) { return value == null ? 0 : value.Length; }

        /// <summary>The length of the text (SLen, "string length"); 0 for null.</summary>
        public static int SLen(this string value) { return value == null ? 0 : value.Length; }

        /// <summary>The part from start, length long and cut at the end; "" at the very end; null when start is outside the
        /// text (callers test for null).</summary>
        public static string Mid(this string value, int start, int length)
        {
            if (value == null || start < 0 || start > value.Length || length < 0) return null;
            return value.Substring(start, Math.Min(length, value.Length - start));
        }

        /// <summary>Substring where it fits: the rest of the text from start, "" when start is past the end.</summary>
        public static string SubstringIf(this string value, int start)
        {
            if (value == null || start >= value.Length) return "";
            return value.Substring(Math.Max(start, 0));
        }

        /// <summary>Substring where it fits: the part from start, cut at the end of the text; "" when nothing is left.</summary>
        public static string SubstringIf(this string value, int start, int length)
        {
            if (value == null) return "";
            if (start < 0) start = 0;
            if (start >= value.Length || length <= 0) return "";
            return value.Substring(start, Math.Min(length, value.Length - start));
        }

        /// <summary>EnCoding.Substring called on the text: the part from start, cut at the end of the text; "" when nothing is left.</summary>
        public static string EnCodingSubstring(this string value, int start, int length)
        {
            return SubstringIf(value, start, length);
        }

        /// <summary>The text made fit for a quoted SQL literal: each ' doubled.</summary>
        public static string SqlCoated(this string value) { return (value ?? "").Replace("'", "''"); }

        /// <summary>
        /// The name that a table's reference id stands for in a statement (INSERT INTO, ALTER TABLE, MTB=). No file of the tree
        /// lists the names of the ids, so the id's own digits are the name.
        /// </summary>
        public static string TrueId(this int id) { return id.ToString(CultureInfo.InvariantCulture); }

        /// <summary>True when the value is one of the type (or derives from it); false for null.</summary>
        public static bool Is(this object value, Type type) { return value != null && type.IsInstanceOfType(value); }

        /// <summary>The same text, upper-cased on both sides by the callers: plain equality.</summary>
        public static bool CmpDews(this string value, string other) { return string.Equals(value, other); }

        /// <summary>The comparison of Functions.IsEqualString: trimmed, case ignored; null counts as empty.</summary>
        public static bool IsEqualTo(this string value, string other) { return (value ?? "").Trim().ToLower() == (other ?? "").Trim().ToLower(); }

        /// <summary>The text upper-cased by English rules (the invariant culture), whatever the current culture.</summary>
        public static string ToUpperEnglish(this string value) { return (value ?? "").ToUpperInvariant(); }

        /// <summary>True when the text equals any of the given ones.</summary>
        public static bool CmpAnyS(this string value, params string[] others) { return others.Contains(value); }

        /// <summary>Appends each part, in order, and hands the builder back.</summary>
        public static StringBuilder App(this StringBuilder builder, params object[] parts)
        {
            foreach (object part in parts) builder.Append(part);
            return builder;
        }

        public static string ToStr(this StringBuilder builder) { return builder.ToString(); }

        /// <summary>A number as SQL text (invariant: '.' for the decimal point).</summary>
        public static string ToStr(this double value) { return value.ToString(CultureInfo.InvariantCulture); }

        public static DateTime GetDateOnly(this DateTime value) { return value.Date; }

        /// <summary>The key form of a term, as a language stores and looks it up: trimmed and lower-cased.</summary>
        public static string GetK(this string value) { return (value ?? "").Trim().ToLower(); }

        /// <summary>The compare form of a text (command names, guides): lower-cased, same length; "" for null.</summary>
        public static string C(this string value) { return (value ?? "").ToLower(); }

        /// <summary>The text trimmed; "" for null.</summary>
        public static string Tx(this string value) { return (value ?? "").Trim(); }

        public static string DSTrim(this string value) { return (value ?? "").Trim(); }

        public static string DSToLower(this string value) { return (value ?? "").ToLower(); }

        public static string TrimD(this string value) { return (value ?? "").Trim(); }

        /// <summary>Trims the text ("" when nothing is left), as GetTextAsStart/SetProperty read it.</summary>
        public static string TrimHijriSeparator(this string value) { return (value ?? "").Trim(); }

        public static string TrimHijriSeparator(this object value) { return Convert.ToString(value, CultureInfo.InvariantCulture).Trim(); }

        /// <summary>string.TrimStart with the characters given as one text (TrimStart(" ")).</summary>
        public static string TrimStart(this string value, string trimChars) { return (value ?? "").TrimStart((trimChars ?? "").ToCharArray()); }

        public static int LenInt(this string value) { return value == null ? 0 : value.Length; }

        public static int CLen(this string value) { return value == null ? 0 : value.Length; }

        /// <summary>Where the cursor stands at the end of the text: its length (callers test an id for "> 0").</summary>
        public static int CursorPos(this string value) { return value == null ? 0 : value.Length; }

        /// <summary>Ordinal equality of two names.</summary>
        public static bool OEquals(this string value, string other) { return string.Equals(value, other, StringComparison.Ordinal); }

        /// <summary>The same text, whitespace around and case ignored.</summary>
        public static bool IsEqual(this string value, string other) { return (value ?? "").Trim().ToLower() == (other ?? "").Trim().ToLower(); }

        /// <summary>Lower-cased, with the Arabic yeh and kaf written as the Persian ones, so both spellings of a name compare equal.</summary>
        public static string LowerPersian(this string value) { return (value ?? "").ToLower().Replace('\u064A', '\u06CC').Replace('\u0643', '\u06A9'); }

        /// <summary>The text as a quoted SQL literal ('' for each ').</summary>
        public static string ToSqlValue(this string value) { return "'" + (value ?? "").Replace("'", "''") + "'"; }

        /// <summary>1 for true, 0 for false.</summary>
        public static byte ToByte(this bool value) { return value ? (byte)1 : (byte)0; }

        /// <summary>The text without its leading blanks (VB LTrim).</summary>
        public static string LTrim(this string value) { return (value ?? "").TrimStart(); }

        /// <summary>The text with every occurrence of part taken out (GetSourceType's `Remove(" ")`).</summary>
        public static string Remove(this string value, string part) { return string.IsNullOrEmpty(part) ? (value ?? "") : (value ?? "").Replace(part, ""); }

        /// <summary>The control's id on its form, which the saved layouts key it by: its Name (a form's is the form key).</summary>
        public static string Uid(this System.Windows.Forms.Control control) { return control.Name; }

        /// <summary>The text as a quoted literal for a DataView filter or SQL ('' for each ').</summary>
        public static string XpQuotedStr(this string value) { return "'" + (value ?? "").Replace("'", "''") + "'"; }

        /// <summary>The format filled with the values written invariantly ('.' decimals), as POSOLD builds its statements.</summary>
        public static string ValCul(this string format, params object[] values) { return string.Format(CultureInfo.InvariantCulture, format ?? "", values); }

        /// <summary>The text with Arabic-Indic and Persian digits written as 0-9.</summary>
        public static string ValEng(this string value)
        {
            StringBuilder sb = new StringBuilder(value ?? "");
            for (int i = 0; i < sb.Length; i++)
            {
                char c = sb[i];
                if (c >= '\u0660' && c <= '\u0669') sb[i] = (char)('0' + (c - '\u0660'));
                else if (c >= '\u06F0' && c <= '\u06F9') sb[i] = (char)('0' + (c - '\u06F0'));
            }
            return sb.ToString();
        }

        public static double Round(this double value, int digits) { return Math.Round(value, digits); }

        public static double MyRound(this double value, int digits) { return Math.Round(value, digits); }

        /// <summary>The value in parentheses, as the statements put a key or a sub-query: 5 gives "(5)".</summary>
        public static string ParenthesisInside(this object value) { return "(" + Convert.ToString(value, CultureInfo.InvariantCulture) + ")"; }

        /// <summary>The number rounded to that many decimals (a rate kept to 6).</summary>
        public static double Decimals(this double value, int digits) { return Math.Round(value, digits); }

        /// <summary>The length of the text without the blanks around it.</summary>
        public static int LengthWithoutSideSpaces(this string value) { return (value ?? "").Trim().Length; }

        public static int NumberLength(this string value) { return value == null ? 0 : value.Length; }

        public static int TextCount(this string value) { return value == null ? 0 : value.Length; }

        /// <summary>VB's Like: the text matched against a pattern with *, ?, # and [ ] (case ignored).</summary>
        public static bool Like(this string value, string pattern)
        {
            return Microsoft.VisualBasic.CompilerServices.LikeOperator.LikeString(value ?? "", pattern ?? "", Microsoft.VisualBasic.CompareMethod.Text);
        }

        /// <summary>The part after the first c; "" when c is not in the text.</summary>
        public static string AfterFirstChar(this string value, char c)
        {
            int i = (value ?? "").IndexOf(c);
            return i < 0 ? "" : value.Substring(i + 1);
        }

        /// <summary>The last length characters (VB Right); the whole text when it is shorter.</summary>
        public static string Right(this string value, int length)
        {
            value = value ?? "";
            return length >= value.Length ? value : value.Substring(value.Length - Math.Max(length, 0));
        }

        /// <summary>How many times part stands in the text.</summary>
        public static int CharCount(this string value, string part)
        {
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(part)) return 0;
            int n = 0;
            for (int i = value.IndexOf(part, StringComparison.Ordinal); i >= 0; i = value.IndexOf(part, i + part.Length, StringComparison.Ordinal)) n++;
            return n;
        }

        public static string TrimXtra(this string value) { return (value ?? "").Trim(); }

        /// <summary>Sets the cell of the row (by index) and column (by name) of the table.</summary>
        public static void SetValue(this System.Data.DataTable table, int row, string column, object value) { table.Rows[row][column] = value; }

        /// <summary>The value standing at key's place in keys; dflt when key is not among them.</summary>
        public static V CValue<K, V>(this V[] values, K[] keys, K key, V dflt)
        {
            int i = Array.IndexOf(keys, key);
            return i < 0 || i >= values.Length ? dflt : values[i];
        }
    }
}
