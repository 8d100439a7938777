
internal static class AlphaThreeStateHolder
{
    public static readonly CallSlot<byte> ToByteOperation = CallSlot<byte>.Of("Convert.ToByte", a => global::System.Convert.ToByte(a[0]));
    public static readonly CallSlot<object> Instance01 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R ToByte<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
