// Call holder of 010, written from its 1 call site (see CallSlot.cs and README, "010 Dalratra").

internal static class StateHolder01
{
    public static readonly CallSlot<object> Value02 = CallSlot<object>.Set("SortType");
    public static R SetSortType<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
