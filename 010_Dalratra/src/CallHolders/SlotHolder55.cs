
internal static class SlotHolder55
{
    public static readonly CallSlot<object> Slot3 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Size> Size = CallSlot<global::System.Drawing.Size>.Get("Size");
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
