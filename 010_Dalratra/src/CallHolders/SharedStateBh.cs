
internal static class SharedStateBh
{
    public static readonly CallSlot<object> Items = CallSlot<object>.Get("Items");
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
