
internal static class GridPropertyAccess
{
    public static readonly CallSlot<object> Rows = CallSlot<object>.Get("Rows");
    public static R GetRows<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
