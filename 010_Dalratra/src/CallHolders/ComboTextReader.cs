
internal static class ComboTextReader
{
    public static readonly CallSlot<string> LabelText = CallSlot<string>.Get("Text");
    public static readonly CallSlot<object> SearchText = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
