
internal static class RhoTwoStateHolder
{
    public static readonly CallSlot<object> Item = CallSlot<object>.Get("Item");
    public static readonly CallSlot<object> GetObject = CallSlot<object>.Call("GetObject");
    public static R GetRowValue<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
