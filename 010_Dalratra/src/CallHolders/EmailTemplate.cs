// Call holder of 010, written from its 1 call site (see CallSlot.cs and README, "010 Dalratra").

internal static class EmailTemplate
{
    public static readonly CallSlot<decimal> Slot = CallSlot<decimal>.Of("Convert.ToDecimal", a => global::System.Convert.ToDecimal(a[0], global::System.Globalization.CultureInfo.InvariantCulture));
    public static R ToDecimal<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
