
internal static class TokenBucket
{
    public static readonly CallSlot<object> FormBorderStyle = CallSlot<object>.Set("FormBorderStyle");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
