// Call holder of 010, written from its 2 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class L7SlIrGBPralJSamOak
{
    public static readonly CallSlot<object> BDoGriPCLb = CallSlot<object>.Get("Item");
    public static R E5RaJq8Tr<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
