// StringHelpers.GetPlace and After, called on a text by DevicesControler: where a part stands in the text (the saved images'
// path tested for "http"), and the part of a field name between two marks (the finger field of a save-in field name).
namespace Dalratra
{
    public static partial class StringHelpers
    {
        /// <summary>The 0-based place of part in the text; -1 when it is not there.</summary>
        public static int GetPlace(this string value, string part)
        {
            return (value ?? "").IndexOf(part ?? "", System.StringComparison.Ordinal);
        }

        /// <summary>The part after the first start mark, up to the next end mark (to the text's end without one); the whole
        /// text when the start mark is not in it.</summary>
        public static string After(this string value, string start, string end)
        {
            value = value ?? "";
            int i = value.IndexOf(start ?? "", System.StringComparison.Ordinal);
            if (i < 0) return value;
            i += (start ?? "").Length;
            int j = string.IsNullOrEmpty(end) ? -1 : value.IndexOf(end, i, System.StringComparison.Ordinal);
            return j < 0 ? value.Substring(i) : value.Substring(i, j - i);
        }
    }
}
