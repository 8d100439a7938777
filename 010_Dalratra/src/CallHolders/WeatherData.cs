
internal static class WeatherData
{
    public static readonly CallSlot<object> Rainy = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Snowy = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Set<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
