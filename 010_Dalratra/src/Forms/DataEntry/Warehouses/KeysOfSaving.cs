namespace Dalratra.Forms.DataEntry.Warehouses
{
    public static class KeysOfSaving
    {
        public static class SQL
        {
            public const string BillCode = "BillCode";
        }
    }
}
