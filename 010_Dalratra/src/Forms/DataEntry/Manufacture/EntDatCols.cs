namespace Dalratra.Forms.DataEntry.Manufacture
{
    public static class EntDatCols
    {
        public const string TK_CODE = "TK_CODE";
        public const string TK_WIDTH = "TK_WIDTH";
        public const string TK_ROLL = "TK_ROLL";
        public const string TK_SQM = "TK_SQM";
        public const string TK_INCH = "TK_INCH";
        public const string TK_LENGTH = "TK_LENGTH";
    }
}
