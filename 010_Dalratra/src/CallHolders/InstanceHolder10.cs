
internal static class InstanceHolder10
{
    public static readonly CallSlot<object> Cells = CallSlot<object>.Get("Cells");
    public static R GetCells<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
