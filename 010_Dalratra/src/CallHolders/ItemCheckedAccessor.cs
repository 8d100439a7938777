// Call holder of 010, written from its 15 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class ItemCheckedAccessor
{
    public static readonly CallSlot<object> ItemField = CallSlot<object>.Get("Item");
    public static R GetItem<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
