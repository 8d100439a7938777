
internal static class SlotHolder62
{
    public static readonly CallSlot<int> Slot18 = CallSlot<int>.None(); // nothing at its call sites identifies the member
    public static R Evaluate<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetCount<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
