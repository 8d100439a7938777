// Call holder of 010, written from its 3 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class HttpClientPool
{
    public static readonly CallSlot<global::System.DateTime> Shared = CallSlot<global::System.DateTime>.Of("Convert.ToDateTime", a => global::System.Convert.ToDateTime(a[0], global::System.Globalization.CultureInfo.InvariantCulture));
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R ToDate<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
