
internal static class SlotHolder63
{
    public static readonly CallSlot<object> DrawMode = CallSlot<object>.Set("DrawMode");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetDrawMode<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
