
internal static class SlotHolderAC
{
    public static readonly CallSlot<object> BackColorProperty = CallSlot<object>.Set("BackColor");
    public static readonly CallSlot<object> Slot01 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot02 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot03 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> BackColor = CallSlot<object>.Set("BackColor");
    public static readonly CallSlot<object> ForeColor = CallSlot<object>.Set("ForeColor");
    public static readonly CallSlot<object> Slot06 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot10 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot20 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Target = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R AddControl<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R ApplyColor<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Call<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
