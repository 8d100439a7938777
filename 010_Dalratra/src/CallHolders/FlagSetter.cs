
internal static class FlagSetter
{
    public static readonly CallSlot<object> Slot02 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot03 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot08 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot09 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Set<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
