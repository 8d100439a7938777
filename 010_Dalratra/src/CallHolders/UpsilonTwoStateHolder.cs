
internal static class UpsilonTwoStateHolder
{
    public static readonly CallSlot<byte> Instance01 = CallSlot<byte>.Get("Value");
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
