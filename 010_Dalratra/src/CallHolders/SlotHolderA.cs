
internal static class SlotHolderA
{
    public static readonly CallSlot<object> Culture = CallSlot<object>.Get("Value");
    public static readonly CallSlot<object> CurrentProperty = CallSlot<object>.Get("Current");
    public static readonly CallSlot<object> Slot01 = CallSlot<object>.Get("Current");
    public static readonly CallSlot<object> Slot03 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot04 = CallSlot<object>.Get("Tag");
    public static readonly CallSlot<object> Slot05 = CallSlot<object>.Get("Tag");
    public static readonly CallSlot<object> Slot06 = CallSlot<object>.Get("Value");
    public static readonly CallSlot<object> Slot07 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot09 = CallSlot<object>.Get("Text");
    public static readonly CallSlot<object> Slot10 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot13 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot15 = CallSlot<object>.Get("Value");
    public static readonly CallSlot<object> Slot20 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Text2 = CallSlot<object>.Get("Text");
    public static R ReadCurrent<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
