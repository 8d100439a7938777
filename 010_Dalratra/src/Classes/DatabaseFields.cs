namespace Dalratra.Classes
{
    public static class DatabaseFields
    {
        public const string DDate = "DDate";

        public static class CardTypes
        {
            public const string TBSourceType = "TBSourceType";
        }
    }
}
