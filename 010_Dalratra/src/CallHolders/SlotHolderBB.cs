
internal static class SlotHolderBB
{
    public static readonly CallSlot<object> Height = CallSlot<object>.Set("Height");
    public static readonly CallSlot<object> Interval = CallSlot<object>.Set("Interval");
    public static readonly CallSlot<object> IntervalProperty = CallSlot<object>.Set("Interval");
    public static readonly CallSlot<object> Slot01 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Count = CallSlot<object>.Set("Count");
    public static readonly CallSlot<object> Slot07 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot08 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot10 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot11 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Width = CallSlot<object>.Set("Width");
    public static readonly CallSlot<object> Slot15 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot17 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot18 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Call<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetCount<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
