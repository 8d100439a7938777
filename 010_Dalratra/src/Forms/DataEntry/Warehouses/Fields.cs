// The offer table's field names DefinedOffer reads as Fields.X; each holds its own name, as the code does not show the value.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    internal static class Fields
    {
        public const string AcceptedPriceCats = "AcceptedPriceCats";
        public const string AgentCode = "AgentCode";
        public const string AgentCurrencyCode = "AgentCurrencyCode";
        public const string AgentName = "AgentName";
        public const string AgentSalesZoneCode = "AgentSalesZoneCode";
        public const string AgentTagsCode = "AgentTagsCode";
        public const string Branches = "Branches";
        public const string CardRcrd = "CardRcrd";
        public const string CostCenters = "CostCenters";
        public const string Discount = "Discount";
        public const string ExtraQuantityRule = "ExtraQuantityRule";
        public const string Gifts = "Gifts";
        public const string OfferBillRows = "OfferBillRows";
        public const string OfferCode = "OfferCode";
        public const string OfferItemsRows = "OfferItemsRows";
        public const string OfferItemsType = "OfferItemsType";
        public const string OfferType = "OfferType";
        public const string OfferValue = "OfferValue";
        public const string Price = "Price";
        public const string Projects = "Projects";
        public const string Quantity = "Quantity";
        public const string UnitCode = "UnitCode";
        public const string UseGiftCol = "UseGiftCol";
        public const string UsesWith = "UsesWith";
    }
}
