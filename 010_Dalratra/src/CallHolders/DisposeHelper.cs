
internal static class DisposeHelper
{
    public static readonly CallSlot<object> DisposeAction = CallSlot<object>.Call("Dispose");
    public static readonly CallSlot<object> Dispose = CallSlot<object>.Call("Dispose");
    public static R Apply<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
