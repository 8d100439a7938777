
internal static class StateHolder19
{
    public static readonly CallSlot<object> Item = CallSlot<object>.Get("Item");
    public static R GetCell<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
    public static R Invoke<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
