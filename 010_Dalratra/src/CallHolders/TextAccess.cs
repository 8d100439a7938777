
internal static class TextAccess
{
    public static readonly CallSlot<string> ToUpper = CallSlot<string>.Call("ToUpper");
    public static readonly CallSlot<string> NameSlot = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Reader = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Name = CallSlot<string>.Get("Name");
    public static readonly CallSlot<string> Slot02 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot05 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Text = CallSlot<string>.Get("Text");
    public static readonly CallSlot<string> Slot10 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot11 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
