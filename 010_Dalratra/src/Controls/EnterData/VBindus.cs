namespace Dalratra.Controls.EnterData
{
    /// <summary>
    /// VB-style string helpers; a null string counts as empty. Mid starts at 0.
    /// </summary>
    public static class VBindus
    {
        public static bool HasInside(string text, string part)
        {
            return (text ?? "").Contains(part ?? "");
        }

        public static int Len(string text)
        {
            return text == null ? 0 : text.Length;
        }

        public static string Mid(string text, int start, int length)
        {
            return (text ?? "").Substring(start, length);
        }

        public static string[] Split(string text, string separator)
        {
            return (text ?? "").Split(new string[] { separator }, System.StringSplitOptions.None);
        }
    }
}
