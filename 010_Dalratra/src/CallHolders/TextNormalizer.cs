
internal static class TextNormalizer
{
    public static readonly CallSlot<object> DefaultPrefix = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> ToUpper = CallSlot<string>.Call("ToUpper");
    public static readonly CallSlot<object> Slot11 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
