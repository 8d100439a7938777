
internal static class TextHolder
{
    public static readonly CallSlot<string> LabelText = CallSlot<string>.Get("Text");
    public static readonly CallSlot<string> Slot03 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> ToStringCall = CallSlot<string>.Call("ToString");
    public static readonly CallSlot<object> Slot06 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Text = CallSlot<string>.Get("Text");
    public static readonly CallSlot<object> Slot10 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot11 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Key = CallSlot<object>.Get("Key");
    public static readonly CallSlot<string> Slot16 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot17 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Value01 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
