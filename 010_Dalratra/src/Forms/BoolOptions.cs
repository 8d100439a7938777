namespace Dalratra.Forms
{
    public static class BoolOptions
    {
        public const string StrictHeirarchy = "StrictHeirarchy";
    }
}
