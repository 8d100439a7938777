namespace Dalratra.Controls.SpControls
{
    /// <summary>
    /// Placeholders of the program's variables in a details-view template, written as the
    /// column placeholders are ("&lt;@NAME@&gt;") and upper-cased like the template they are
    /// looked for in.
    /// </summary>
    public static class SpecialWords
    {
        public static string Replace(string Word)
        {
            return "<@" + (Word ?? "").ToUpper() + "@>";
        }
    }
}
