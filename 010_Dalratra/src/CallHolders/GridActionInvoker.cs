// Call holder of 010, written from its 1 call site (see CallSlot.cs and README, "010 Dalratra").

internal static class GridActionInvoker
{
    public static readonly CallSlot<object> Venue = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
