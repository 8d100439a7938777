namespace Dalratra.Forms
{
    public static class DataHeaders
    {
        public const string Type = "Type";
        public const string Acc = "Acc";
        public const string Curr = "Curr";
        public const string Curr_Rate = "Curr_Rate";
        public const string Balance = "Balance";
        public const string Department = "Department";
        public const string Poster = "Poster";
        public const string Linked = "Linked";
    }
}
