
internal static class InstanceHolder80
{
    public static readonly CallSlot<object> ContentAlignment = CallSlot<object>.Set("ContentAlignment");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetAlignment<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R WriteAlignment<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
