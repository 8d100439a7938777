// Call holder of 010, written from its 63 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class TextAccessor
{
    public static readonly CallSlot<object> DefaultFontStyle = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> DesignerForm = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> EmptyValue = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> IgnoreCase = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> KeyValue = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> LabelText = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot02 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot03 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot05 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot06 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot07 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot11 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot12 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot13 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot18 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
