
internal static class ColumnInfoResolver
{
    public static readonly CallSlot<object> Current = CallSlot<object>.Get("Current");
    public static readonly CallSlot<object> Slot05 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot10 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R ReadCurrent<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
