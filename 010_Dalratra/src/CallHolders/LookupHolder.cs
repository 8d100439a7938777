
internal static class LookupHolder
{
    public static readonly CallSlot<double> Round = CallSlot<double>.Of("Math.Round", a => global::System.Math.Round(global::System.Convert.ToDouble(a[0]), global::System.Convert.ToInt32(a[1])));
    public static R RoundValue<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
