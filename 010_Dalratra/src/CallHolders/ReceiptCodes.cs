
internal static class ReceiptCodes
{
    public static readonly CallSlot<global::System.Drawing.Image> Cash = CallSlot<global::System.Drawing.Image>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Tax = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R GetImage<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
