
internal static class StateHolder77
{
    public static readonly CallSlot<double> DateFormat2 = CallSlot<double>.None(); // nothing at its call sites identifies the member
    public static R ToDayNumber<T0, R>(ref T0 a0, CallSlot<R> slot)
    { object b0 = a0; R r = slot.Run(b0); a0 = (T0)b0; return r; }
    public static R ToNumber<T0, R>(ref T0 a0, CallSlot<R> slot)
    { object b0 = a0; R r = slot.Run(b0); a0 = (T0)b0; return r; }
}
