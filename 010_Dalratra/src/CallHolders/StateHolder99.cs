
internal static class StateHolder99
{
    public static readonly CallSlot<object> Attached = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> ItemChecked = CallSlot<object>.Event("ItemChecked");
    public static R Attach<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
