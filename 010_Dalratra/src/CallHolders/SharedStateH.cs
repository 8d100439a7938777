// Call holder of 010, written from its 2 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class SharedStateH
{
    public static readonly CallSlot<object> Buttons = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> FYYtBufctp = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R E5RaJq8Tr<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
