namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public static class GeneralOptions
    {
        public const string UsedStructuredTables = "UsedStructuredTables";
    }
}
