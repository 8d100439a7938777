
internal static class LayoutSetter
{
    public static readonly CallSlot<object> Slot01 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R AddControl<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
