
internal static class UpsilonTwoStateHolder
{
    public static readonly CallSlot<byte> Value = CallSlot<byte>.Get("Value");
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
