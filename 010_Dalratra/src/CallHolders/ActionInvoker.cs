
internal static class ActionInvoker
{
    public static readonly CallSlot<object> DisposeAction = CallSlot<object>.Call("Dispose");
    public static readonly CallSlot<object> StartAction = CallSlot<object>.Call("Start");
    public static readonly CallSlot<object> StopAction = CallSlot<object>.Call("Stop");
    public static R Apply<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
