
internal static class StringConversions
{
    public static readonly CallSlot<string> ToStringCall = CallSlot<string>.Call("ToString");
    public static readonly CallSlot<string> DefaultPrefix = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> ToUpper = CallSlot<string>.Call("ToUpper");
    public static readonly CallSlot<string> Slot02 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot03 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot06 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Text = CallSlot<string>.Get("Text");
    public static readonly CallSlot<string> Trim = CallSlot<string>.Call("Trim");
    public static readonly CallSlot<string> LabelText = CallSlot<string>.Get("LabelText");
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
