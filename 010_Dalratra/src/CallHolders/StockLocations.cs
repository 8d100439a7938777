
internal static class StockLocations
{
    public static readonly CallSlot<object> ColHdrStyle = CallSlot<object>.Set("ColHdrStyle");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Call<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetHeaderStyle<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
