
internal static class SlotHolder60
{
    public static readonly CallSlot<object> TextAlign = CallSlot<object>.Set("TextAlign");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetAlignment<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
