
internal static class ContainerDisposer
{
    public static readonly CallSlot<object> DisposeAction = CallSlot<object>.Call("Dispose");
    public static R Apply<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
