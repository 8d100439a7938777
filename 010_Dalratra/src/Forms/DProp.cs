namespace Dalratra.Forms
{
    public static class DProp
    {
        public const string RowKey = "RowKey";
        public const string g_time = "g_time";
        public const string nRate = "nRate";
        public const string cv_delet = "cv_delet";
    }
}
