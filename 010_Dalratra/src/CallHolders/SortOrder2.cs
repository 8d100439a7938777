// Call holder of 010, written from its 4 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class SortOrder2
{
    public static readonly CallSlot<object> Handler = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> RowsField = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
