namespace Dalratra.Classes
{
    /// <summary>
    /// Text helpers for values that are joined into SQL without escaping.
    /// </summary>
    public static class Utilities
    {
        /// <summary>The text without quotes and control characters; null gives "".</summary>
        public static string RemoveIllegalChars(string text)
        {
            if (text == null) return "";
            System.Text.StringBuilder sb = new System.Text.StringBuilder(text.Length);
            foreach (char ch in text)
                if (ch != '\'' && ch != '"' && !char.IsControl(ch)) sb.Append(ch);
            return sb.ToString();
        }
    }
}
