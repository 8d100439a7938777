
internal static class TagHolder
{
    public static readonly CallSlot<string> Slot09 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
