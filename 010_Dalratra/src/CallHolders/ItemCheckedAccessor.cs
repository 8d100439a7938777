
internal static class ItemCheckedAccessor
{
    public static readonly CallSlot<object> ItemField = CallSlot<object>.Get("Item");
    public static R GetItem<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
