
internal static class StorageTiers
{
    public static readonly CallSlot<object> ValueType = CallSlot<object>.Set("ValueType");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
