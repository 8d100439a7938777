
internal static class SlotHolder40
{
    public static readonly CallSlot<global::System.Drawing.Color> Slot4 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the member
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
