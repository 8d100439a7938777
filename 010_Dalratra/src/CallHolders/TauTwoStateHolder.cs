
internal static class TauTwoStateHolder
{
    public static readonly CallSlot<object> Add = CallSlot<object>.Call("Add");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
