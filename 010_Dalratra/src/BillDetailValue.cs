/// <summary>
/// Holds a bill's amounts and ratios as plain doubles, set either all to zero or each by position,
/// and derives a net figure from three of them.
/// </summary>
public struct BillDetailValue
{
	public double TotalValue;

	public double DiscountValue;

	public double ExtraValue;

	public double TaxValue;

	public double DiscountRatio;

	public double ExtraRatio;

	public double TaxRatio;

	public double Discount1;

	public double BillTax;

	public double Discounts;

	public double Extras;

	public double DiscountsAffectPrice;

	public double DiscountsAffectTax;

	public double AffectedDiscounts;

	public double AffectedExtras;

	public double FinalNetTotal;

	/// <summary>
	/// The argument is ignored; every field is assigned zero, giving an explicit all-zero value.
	/// </summary>
	public BillDetailValue(double v)
	{
		TotalValue = 0.0;
		DiscountValue = 0.0;
		ExtraValue = 0.0;
		TaxValue = 0.0;
		DiscountRatio = 0.0;
		ExtraRatio = 0.0;
		TaxRatio = 0.0;
		Discount1 = 0.0;
		BillTax = 0.0;
		DiscountsAffectPrice = 0.0;
		DiscountsAffectTax = 0.0;
		AffectedDiscounts = 0.0;
		AffectedExtras = 0.0;
		Discounts = 0.0;
		Extras = 0.0;
		FinalNetTotal = 0.0;
	}

	/// <summary>
	/// Arguments are copied by position, but discounts and extras come after the four
	/// affect/affected values, unlike the field order, so callers must pass them in this order.
	/// </summary>
	public BillDetailValue(double _TotalValue, double _DiscountValue, double _ExtraValue, double _TaxValue, double _DiscountRatio, double _ExtraRatio, double _TaxRatio, double _Discount1, double _BillTax, double _discountsAffectPrice, double _discountsAffectTax, double _affectedDiscounts, double _affectedExtras, double _discounts, double _extras, double _finalNetTotal)
	{
		TotalValue = _TotalValue;
		DiscountValue = _DiscountValue;
		ExtraValue = _ExtraValue;
		TaxValue = _TaxValue;
		DiscountRatio = _DiscountRatio;
		ExtraRatio = _ExtraRatio;
		TaxRatio = _TaxRatio;
		Discount1 = _Discount1;
		BillTax = _BillTax;
		DiscountsAffectPrice = _discountsAffectPrice;
		DiscountsAffectTax = _discountsAffectTax;
		AffectedDiscounts = _affectedDiscounts;
		AffectedExtras = _affectedExtras;
		Discounts = _discounts;
		Extras = _extras;
		FinalNetTotal = _finalNetTotal;
	}

	/// <summary>
	/// Tax is not part of this sum: a total of 100, extra of 5 and discount of 10 give 95.
	/// </summary>
	public double NetValue => TotalValue + ExtraValue - DiscountValue;
}
