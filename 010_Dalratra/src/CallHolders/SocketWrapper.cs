
internal static class SocketWrapper
{
    public static readonly CallSlot<object> BeforeRowStateChanged = CallSlot<object>.Event("BeforeRowStateChanged");
    public static R Attach<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
