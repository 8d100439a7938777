
internal static class ItemAdder
{
    public static readonly CallSlot<object> pxXJnl3WC7 = CallSlot<object>.Call("Add");
    public static R E5RaJq8Tr<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
