namespace Dalratra.Forms.Reports
{
    public static class BuInit
    {
        public const string UserName = "UserName";
    }
}
