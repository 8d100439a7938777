
internal static class InstanceHolder41
{
    public static readonly CallSlot<object> Slot01 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot02 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R SetDropDownControl<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetEditor<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
