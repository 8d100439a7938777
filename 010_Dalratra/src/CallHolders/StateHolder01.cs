
internal static class StateHolder01
{
    public static readonly CallSlot<object> SortType = CallSlot<object>.Set("SortType");
    public static R SetSortType<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
