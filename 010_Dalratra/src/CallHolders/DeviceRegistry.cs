
internal static class DeviceRegistry
{
    public static readonly CallSlot<object> BorderStyle = CallSlot<object>.Set("BorderStyle");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
