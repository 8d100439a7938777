
internal static class RhoTwoStateHolder
{
    public static readonly CallSlot<object> DefaultValue2 = CallSlot<object>.Get("Item");
    public static readonly CallSlot<object> Instance01 = CallSlot<object>.Call("GetObject");
    public static readonly CallSlot<object> Instance02 = CallSlot<object>.Get("Item");
    public static readonly CallSlot<object> Instance03 = CallSlot<object>.Get("Item");
    public static R GetRowValue<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
