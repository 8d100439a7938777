namespace Dalratra.Forms.DataEntry.Warehouses.TouchPOS
{
    public static class GenStr
    {
        public const string CompanyStatesId = "CompanyStatesId";
        public const string CustomerGuide = "CustomerGuide";
    }
}
