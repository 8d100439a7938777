
internal static class StateHolder60
{
    public static readonly CallSlot<double> NumberFormat = CallSlot<double>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<double> Value01 = CallSlot<double>.None(); // nothing at its call sites identifies the member
    public static R Convert<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
