
internal static class TauThreeStateHolder
{
    public static readonly CallSlot<object> Location = CallSlot<object>.Set("Location");
    public static readonly CallSlot<object> LocationMode = CallSlot<object>.Set("Location");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetLocation<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetPoint<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
