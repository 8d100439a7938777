namespace Dalratra.Forms.DataEntry.SP.Education
{
    public static class IField
    {
        public const string AccountCardRef = "AccountCardRef";
        public const string IDEntry = "IDEntry";
    }
}
