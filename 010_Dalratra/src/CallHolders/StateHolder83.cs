
internal static class StateHolder83
{
    public static readonly CallSlot<object> DefaultValueKind = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Value01 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Value02 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetCellType<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
