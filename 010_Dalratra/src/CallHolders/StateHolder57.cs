
internal static class StateHolder57
{
    public static readonly CallSlot<object> Value14 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> SelectionChanged = CallSlot<object>.Event("SelectionChanged");
    public static R AddHandler<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
