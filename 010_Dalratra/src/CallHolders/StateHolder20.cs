
internal static class StateHolder20
{
    public static readonly CallSlot<object> GetValue = CallSlot<object>.Call("GetValue");
    public static R Invoke<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
