
internal static class SlotHolder03
{
    public static readonly CallSlot<string> Slot4 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static R Get<R>(CallSlot<R> slot) { return slot.Run(); }
}
