
internal static class ItemRegistry
{
    public static readonly CallSlot<bool> Slot18 = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<bool> Slot4 = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static R Check<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
