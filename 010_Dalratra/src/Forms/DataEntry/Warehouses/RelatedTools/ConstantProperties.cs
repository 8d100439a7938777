namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public static class ConstantProperties
    {
        public const string SeperateRowForSerial = "SeperateRowForSerial";
    }
}
