namespace Dalratra.Controls.EnterData.Search
{
    public static class EDGs
    {
        public const string Col3 = "Col3";
        public const string Col9 = "Col9";
    }
}
