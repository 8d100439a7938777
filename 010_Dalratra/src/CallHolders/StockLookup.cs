
internal static class StockLookup
{
    public static readonly CallSlot<bool> Primary = CallSlot<bool>.Of("greater than", a => global::System.Convert.ToDecimal(a[0]) > global::System.Convert.ToDecimal(a[1]));
    public static R Check<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R GreaterThan<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
