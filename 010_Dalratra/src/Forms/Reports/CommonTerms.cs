namespace Dalratra.Forms.Reports
{
    public static class CommonTerms
    {
        public const string Invoice = "Invoice";
        public const string _Zero = "0";
    }
}
