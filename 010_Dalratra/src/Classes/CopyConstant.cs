namespace Dalratra.Classes
{
    public static class CopyConstant
    {
        public const string GuideField = "GuideField";
    }
}
