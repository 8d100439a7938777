namespace Dalratra.Forms.DataEntry.Warehouses
{
    /// <summary>
    /// Kind of a defined sales offer (stored as a byte in the offer's row).
    /// </summary>
    public enum OfferType : byte
    {
        Gifts,
        FixedPrice,
        DiscountForItems,
        FixedTotalValue,
        DiscountForBillTotal
    }

    /// <summary>
    /// How the items of an offer must appear in the bill (stored as a byte).
    /// </summary>
    public enum OfferCondition : byte
    {
        None,
        AnyOfThem,
        AllItemsShouldbeTogether
    }
}
