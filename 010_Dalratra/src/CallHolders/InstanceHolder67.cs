
internal static class InstanceHolder67
{
    public static readonly CallSlot<object> Slot01 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot04 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> AllowDrop = CallSlot<object>.Set("AllowDrop");
    public static readonly CallSlot<object> Slot07 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot08 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot09 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot11 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Visible = CallSlot<object>.Set("Visible");
    public static readonly CallSlot<object> Slot18 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Assign<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Set<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetFlag<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetValue<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
