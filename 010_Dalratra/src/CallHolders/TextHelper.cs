
internal static class TextHelper
{
    public static readonly CallSlot<string> Trim = CallSlot<string>.Call("Trim");
    public static readonly CallSlot<string> Key = CallSlot<string>.Get("Key");
    public static readonly CallSlot<string> ToUpper = CallSlot<string>.Call("ToUpper");
    public static readonly CallSlot<string> LabelText = CallSlot<string>.Get("Text");
    public static readonly CallSlot<string> Name = CallSlot<string>.Get("Name");
    public static readonly CallSlot<string> Slot02 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot05 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot10 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot13 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
