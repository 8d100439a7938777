
internal static class GridActionInvoker
{
    public static readonly CallSlot<object> Venue = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
