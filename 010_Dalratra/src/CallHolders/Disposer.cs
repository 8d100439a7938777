
internal static class Disposer
{
    public static readonly CallSlot<object> DisposeCall = CallSlot<object>.Call("Dispose");
    public static R Dispose<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
