
internal static class InstanceHolder76
{
    public static readonly CallSlot<int> Slot02 = CallSlot<int>.None(); // nothing at its call sites identifies the member
    public static R Invoke<T0, R>(ref T0 a0, CallSlot<R> slot)
    { object b0 = a0; R r = slot.Run(b0); a0 = (T0)b0; return r; }
}
