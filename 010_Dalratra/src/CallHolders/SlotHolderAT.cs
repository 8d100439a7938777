
internal static class SlotHolderAT
{
    public static readonly CallSlot<object> FormClosed = CallSlot<object>.Event("FormClosed");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
