
internal static class L7SlIrGBPralJSamOak
{
    public static readonly CallSlot<object> BDoGriPCLb = CallSlot<object>.Get("Item");
    public static R E5RaJq8Tr<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
