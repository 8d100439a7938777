namespace Dalratra.Forms.DataEntry.HR
{
    /// <summary>
    /// Text comparison of the HR forms: equal whatever the letter case; null counts as empty.
    /// </summary>
    public static class NSys
    {
        public static bool EqualsNotCase(string a, string b)
        {
            return string.Equals(a ?? "", b ?? "", System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
