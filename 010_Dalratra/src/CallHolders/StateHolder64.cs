
internal static class StateHolder64
{
    public static readonly CallSlot<object> Value01 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
