
internal static class GammaStateHolder
{
    public static readonly CallSlot<int> ToArgb = CallSlot<int>.Call("ToArgb");
    public static R Invoke<T0, R>(ref T0 a0, CallSlot<R> slot)
    { object b0 = a0; R r = slot.Run(b0); a0 = (T0)b0; return r; }
}
