
internal static class SensorHub
{
    public static readonly CallSlot<object> Grid = CallSlot<object>.Get("Grid");
    public static R GetGrid<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
