
internal static class BannerSlot
{
    public static readonly CallSlot<object> TreeButton = CallSlot<object>.Set("TreeButton");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetTreeButton<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
