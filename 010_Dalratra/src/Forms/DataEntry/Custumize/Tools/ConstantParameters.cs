namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class ConstantParameters
    {
        public const string Splitter = ",";
        public const string TodayValue = "TodayValue";
    }
}
