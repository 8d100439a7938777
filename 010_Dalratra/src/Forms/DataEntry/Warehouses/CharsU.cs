namespace Dalratra.Forms.DataEntry.Warehouses
{
    public static class CharsU
    {
        public const string ItmCode = "ItmCode";
        public const string ItmUnit = "ItmUnit";
        public const string CantU = "CantU";
        public const string CantQ = "CantQ";
        public const string CntPb = "CntPb";
        public const string CantPb = "CantPb";
        public const string EnforcePriceByCard = "EnforcePriceByCard";
        public const string Price = "Price";
        public const string PriceWithDis = "PriceWithDis";
        public const string cpmPrice = "cpmPrice";
        public const string PriceWithTax = "PriceWithTax";
        public const string TaxValue = "TaxValue";
        public const string TaxPercent = "TaxPercent";
        public const string ExBg90Pro = "ExBg90Pro";
        public const string DisBg50Pro = "DisBg50Pro";
        public const string DateNotValid = "DateNotValid";
    }
}
