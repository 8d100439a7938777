
internal static class ColumnLookup
{
    public static readonly CallSlot<object> Item = CallSlot<object>.Get("Item");
    public static R Find<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R GetColumn<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
