
internal static class BetaThreeStateHolder
{
    public static readonly CallSlot<global::System.Drawing.Point> Instance01 = CallSlot<global::System.Drawing.Point>.None(); // nothing at its call sites identifies the member
    public static R Invoke<R>(CallSlot<R> slot) { return slot.Run(); }
}
