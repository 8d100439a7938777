
internal static class DeviceDriver
{
    public static readonly CallSlot<object> CellStyle = CallSlot<object>.Get("CellStyle");
    public static R GetCells<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetStyle<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetValue<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Resolve<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
