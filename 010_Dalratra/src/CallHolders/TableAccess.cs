
internal static class TableAccess
{
    public static readonly CallSlot<object> Item = CallSlot<object>.Get("Item");
    public static readonly CallSlot<object> ParseText = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
