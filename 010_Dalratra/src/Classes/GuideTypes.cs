namespace Dalratra.Classes
{
    public static class GuideTypes
    {
        public const string Code = "Code";
    }
}
