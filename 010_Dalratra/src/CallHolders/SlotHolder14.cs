
internal static class SlotHolder14
{
    public static readonly CallSlot<object> Slot1 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot2 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot3 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Get<R>(CallSlot<R> slot) { return slot.Run(); }
    public static R Invoke<R>(CallSlot<R> slot) { return slot.Run(); }
}
