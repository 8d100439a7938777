
internal static class StateHolder30
{
    public static readonly CallSlot<decimal> ToDecimalOperation = CallSlot<decimal>.Of("Convert.ToDecimal", a => global::System.Convert.ToDecimal(a[0], global::System.Globalization.CultureInfo.InvariantCulture));
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R ToDecimal<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R ToValue<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
