
internal static class GridColumns
{
    public static readonly CallSlot<object> Instance01 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Cols = CallSlot<object>.Get("Cols");
    public static R GetColumns<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
