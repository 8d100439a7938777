
internal static class StateHolder22
{
    public static readonly CallSlot<object> Value02 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Value06 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
