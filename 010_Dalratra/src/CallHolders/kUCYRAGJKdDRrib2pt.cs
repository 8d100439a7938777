
internal static class kUCYRAGJKdDRrib2pt
{
    public static readonly CallSlot<object> ClosePrice = CallSlot<object>.Call("Close");
    public static readonly CallSlot<object> DisposeAction = CallSlot<object>.Call("Dispose");
    public static readonly CallSlot<object> OpenPrice = CallSlot<object>.Call("Dispose");
    public static R Apply<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R E5RaJq8Tr<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
