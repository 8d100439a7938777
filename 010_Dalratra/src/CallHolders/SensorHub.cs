// Call holder of 010, written from its 7 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class SensorHub
{
    public static readonly CallSlot<object> Temperature = CallSlot<object>.Get("Grid");
    public static R GetGrid<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
