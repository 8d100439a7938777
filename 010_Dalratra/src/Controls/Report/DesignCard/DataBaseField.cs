namespace Dalratra.Controls.Report.DesignCard
{
    public static class DataBaseField
    {
        public const string C_Activation_Column = "C_Activation_Column";
    }
}
