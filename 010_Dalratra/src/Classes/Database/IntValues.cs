namespace Dalratra.Classes.Database
{
    public static class IntValues
    {
        public const string OfflineUtcDefaultDir = "OfflineUtcDefaultDir";
    }
}
