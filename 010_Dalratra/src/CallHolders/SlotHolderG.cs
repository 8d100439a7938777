
internal static class SlotHolderG
{
    public static readonly CallSlot<object> SizeMode = CallSlot<object>.Set("SizeMode");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetSizeMode<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
