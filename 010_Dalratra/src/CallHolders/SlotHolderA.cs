
internal static class SlotHolderA
{
    public static readonly CallSlot<object> Value = CallSlot<object>.Get("Value");
    public static readonly CallSlot<object> CurrentProperty = CallSlot<object>.Get("Current");
    public static readonly CallSlot<object> Current = CallSlot<object>.Get("Current");
    public static readonly CallSlot<object> Slot03 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Tag = CallSlot<object>.Get("Tag");
    public static readonly CallSlot<object> Slot07 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Text = CallSlot<object>.Get("Text");
    public static readonly CallSlot<object> Slot10 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot13 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot20 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Text2 = CallSlot<object>.Get("Text");
    public static R ReadCurrent<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
