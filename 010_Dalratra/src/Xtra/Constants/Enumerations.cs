// The option and column names OffersProperties reads through its alias C = Xtra.Constants.Enumerations;
// a value that the code does not show is the member's own name.
namespace Xtra.Constants
{
    internal static class Enumerations
    {
        internal static class BaseTableValues
        {
            public const string UseOffers = "UseOffers";
        }
        internal static class FinalColumns
        {
            public const string BasicPrice = "BasicPrice";
        }
        internal static class G
        {
            public const string UseOffers = "UseOffers";
        }
        internal static class T
        {
            public const string Generals = "Generals";
        }
        internal static class DetailColumns
        {
            public const string CostCenterID = "CostCenterID";
            public const string FinalPrice = "FinalPrice";
            public const string FixedPrice = "FixedPrice";
            public const string FixedTotal = "FixedTotal";
            public const string GiftQuantity = "GiftQuantity";
            public const string ProductID = "ProductID";
            public const string Quantity = "Quantity";
            public const string Taxes = "Taxes";
            public const string UnitIndex = "UnitIndex";
        }
    }
}
