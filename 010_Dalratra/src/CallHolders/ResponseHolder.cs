
internal static class ResponseHolder
{
    public static readonly CallSlot<object> Item = CallSlot<object>.Get("Item");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
