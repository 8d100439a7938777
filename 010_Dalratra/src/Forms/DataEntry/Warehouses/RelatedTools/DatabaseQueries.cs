namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public static class DatabaseQueries
    {
        public const string VariableUnitQuantityStart = "VariableUnitQuantityStart";
        public const string VariableUnitQuantityItemFilter = "VariableUnitQuantityItemFilter";
    }
}
