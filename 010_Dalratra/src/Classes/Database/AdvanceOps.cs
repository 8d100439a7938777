namespace Dalratra.Classes.Database
{
    public static class AdvanceOps
    {
        public const string SELECT_All_Condition = "SELECT_All_Condition";
    }
}
