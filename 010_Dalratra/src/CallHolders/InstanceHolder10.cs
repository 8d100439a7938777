
internal static class InstanceHolder10
{
    public static readonly CallSlot<object> ItemsProperty = CallSlot<object>.Get("Cells");
    public static readonly CallSlot<object> Slot01 = CallSlot<object>.Get("Cells");
    public static R GetCells<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
