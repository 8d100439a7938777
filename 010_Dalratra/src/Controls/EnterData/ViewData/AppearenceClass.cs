namespace Dalratra.Controls.EnterData.ViewData
{
    public static class AppearenceClass
    {
        public const string MiniTrade_32 = "MiniTrade_32";
    }
}
