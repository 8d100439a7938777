namespace Dalratra.Forms.Reports
{
    public static class AccInquiryCols
    {
        public const string Col1 = "Col1";
        public const string Col2 = "Col2";
        public const string Col3 = "Col3";
        public const string Col4 = "Col4";
        public const string Col5 = "Col5";
        public const string Col6 = "Col6";
    }
}
