namespace Dalratra.Forms.ViewData
{
    public static class CnDatabase
    {
        public const string GeneralVariablesCardCode = "GeneralVariablesCardCode";
    }
}
