
internal static class ControlLayoutHelper
{
    public static readonly CallSlot<object> SelectedIndex = CallSlot<object>.Set("SelectedIndex");
    public static readonly CallSlot<object> Instance07 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Instance08 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Instance09 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Instance18 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
