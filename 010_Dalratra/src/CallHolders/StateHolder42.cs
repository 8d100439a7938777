
internal static class StateHolder42
{
    public static readonly CallSlot<object> Add = CallSlot<object>.Call("Add");
    public static R Invoke<R>(object a0, object a1, object a2, object a3, CallSlot<R> slot) { return slot.Run(a0, a1, a2, a3); }
}
