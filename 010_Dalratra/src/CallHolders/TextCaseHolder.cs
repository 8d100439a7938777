
internal static class TextCaseHolder
{
    public static readonly CallSlot<object> Slot07 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot10 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot13 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
