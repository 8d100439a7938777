namespace Dalratra.Controls.Forms
{
    public static class DatabaseResources
    {
        public const string Code = "Code";
        public const string Amnt = "Amnt";
    }
}
