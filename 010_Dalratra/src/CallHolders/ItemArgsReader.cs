
internal static class ItemArgsReader
{
    public static readonly CallSlot<object> Item = CallSlot<object>.Get("Item");
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
