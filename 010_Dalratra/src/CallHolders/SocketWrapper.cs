
internal static class SocketWrapper
{
    public static readonly CallSlot<object> Primary = CallSlot<object>.Event("BeforeRowStateChanged");
    public static R Attach<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
