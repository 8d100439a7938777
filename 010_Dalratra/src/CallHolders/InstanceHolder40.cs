
internal static class InstanceHolder40
{
    public static readonly CallSlot<object> TypeFlags = CallSlot<object>.Set("TypeFlags");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetFlags<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetTypeFlags<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
