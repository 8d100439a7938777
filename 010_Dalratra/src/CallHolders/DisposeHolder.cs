
internal static class DisposeHolder
{
    public static readonly CallSlot<object> DisposeAction = CallSlot<object>.Call("Dispose");
    public static readonly CallSlot<object> DisposeCall = CallSlot<object>.Call("Dispose");
    public static R Apply<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Dispose<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
