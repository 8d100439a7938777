
internal static class DataSourceSetter
{
    public static readonly CallSlot<object> FormatInfo = CallSlot<object>.Set("FormatInfo");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
