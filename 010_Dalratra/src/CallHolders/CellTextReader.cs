// Call holder of 010, written from its 5 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class CellTextReader
{
    public static readonly CallSlot<object> EmptyValue = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> IgnoreCase = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> ValueKey = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
