namespace Dalratra.Forms.DataEntry.Warehouses
{
    public static class __x
    {
        public const string __4 = "__4";
        public const string __5 = "__5";
        public const string __6 = "__6";
        public const string __7 = "__7";
        public const string __8 = "__8";
        public const string __9 = "__9";
    }
}
