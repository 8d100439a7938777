
internal static class TextConverter
{
    public static readonly CallSlot<string> ToStringCall = CallSlot<string>.Call("ToString");
    public static readonly CallSlot<string> DefaultPrefix = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> ToUpper = CallSlot<string>.Call("ToUpper");
    public static readonly CallSlot<string> NameSlot = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> RowKey = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> RowKeyReader = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> SearchText = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot03 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot04 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot05 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot06 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot07 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot11 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot13 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot19 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> TextSlot = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
