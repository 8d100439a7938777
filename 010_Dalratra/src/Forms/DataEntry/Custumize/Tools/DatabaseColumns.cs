namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class DatabaseColumns
    {
        public const string Flag = "Flag";
        public const string PropertyID = "PropertyID";
        public const string ControlType = "ControlType";
    }
}
