namespace Dalratra.Classes
{
    public static class DatabaseActions
    {
        public const string PergeoOfficeSettings = "PergeoOfficeSettings";
        public const string FormDashboard = "FormDashboard";
    }
}
