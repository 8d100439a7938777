namespace Dalratra.Forms.Reports
{
    /// <summary>
    /// The code and name columns of a card table, as the POS reports read and show them.
    /// </summary>
    public static class TBStructure
    {
        public const string CODE = "Code";
        public const string NAME = "Name";
    }
}
