namespace Dalratra.Forms.ViewData
{
    public static class GV
    {
        public const string CodeCol = "CodeCol";
        public const string NameCol = "NameCol";
    }
}
