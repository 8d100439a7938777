
internal static class AlphaFourStateHolder
{
    public static readonly CallSlot<global::System.DateTime> Date = CallSlot<global::System.DateTime>.Get("Date");
    public static R Resolve<T0, R>(ref T0 a0, CallSlot<R> slot)
    { object b0 = a0; R r = slot.Run(b0); a0 = (T0)b0; return r; }
}
