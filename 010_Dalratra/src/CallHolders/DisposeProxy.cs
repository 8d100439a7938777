
internal static class DisposeProxy
{
    public static readonly CallSlot<object> Dispose = CallSlot<object>.Call("Dispose");
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
