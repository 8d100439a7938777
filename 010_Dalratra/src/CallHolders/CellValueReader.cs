
internal static class CellValueReader
{
    public static readonly CallSlot<object> ItemGetter = CallSlot<object>.Get("Item");
    public static readonly CallSlot<object> ValueGetter = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R GetValue<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
