
internal static class CheckedItemReader
{
    public static readonly CallSlot<object> ItemProperty = CallSlot<object>.Get("Item");
    public static R GetItem<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
