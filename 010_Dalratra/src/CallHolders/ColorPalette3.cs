
internal static class ColorPalette3
{
    public static readonly CallSlot<object> Font = CallSlot<object>.Set("Font");
    public static readonly CallSlot<object> FontKey = CallSlot<object>.Set("Font");
    public static readonly CallSlot<object> FontProperty = CallSlot<object>.Set("Font");
    public static readonly CallSlot<object> FontSlot = CallSlot<object>.Set("Font");
    public static readonly CallSlot<object> Slot1 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot2 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot6 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R ApplyFont<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetFont<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
