/// <summary>
/// Byte-backed codes where NetTotal through AffectedExtras take 0 to 15, 16 to 19 go unused, and
/// NetBeforeTax restarts at 20, making NetBeforeBillDiscount 21 and FinalNetTotal 22.
/// </summary>
public enum BillTotalType : byte
{
    NetTotal,
    TotalValue,
    DiscountValue,
    ExtraValue,
    TaxValue,
    DiscountRatio,
    ExtraRatio,
    TaxRatio,
    Discount1,
    BillTax,
    Discounts,
    Extras,
    DiscountsAffectPrice,
    DiscountsAffectTax,
    AffectedDiscounts,
    AffectedExtras,
    NetBeforeTax = 20,
    NetBeforeBillDiscount,
    FinalNetTotal
}
