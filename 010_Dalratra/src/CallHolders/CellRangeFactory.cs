// Call holder of 010, written from its 2 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class CellRangeFactory
{
    public static readonly CallSlot<object> Default = CallSlot<object>.Get("Item");
    public static R ReadCell<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
