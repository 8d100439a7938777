// Call holder of 010, written from its 2 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class CheckedItemReader
{
    public static readonly CallSlot<object> ItemProperty = CallSlot<object>.Get("Item");
    public static R GetItem<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
