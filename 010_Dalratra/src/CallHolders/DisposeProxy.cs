
internal static class DisposeProxy
{
    public static readonly CallSlot<object> OpenPrice = CallSlot<object>.Call("Dispose");
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
