
internal static class SocketOptions
{
    public static readonly CallSlot<object> KeepAlive = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> NoDelay = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Call<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetTreeLines<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
