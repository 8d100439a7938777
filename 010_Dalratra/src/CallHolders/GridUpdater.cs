
internal static class GridUpdater
{
    public static readonly CallSlot<object> Slot9 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
