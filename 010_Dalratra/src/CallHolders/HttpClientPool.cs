
internal static class HttpClientPool
{
    public static readonly CallSlot<global::System.DateTime> ToDateTime = CallSlot<global::System.DateTime>.Of("Convert.ToDateTime", a => global::System.Convert.ToDateTime(a[0], global::System.Globalization.CultureInfo.InvariantCulture));
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R ToDate<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
