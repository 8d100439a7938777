
internal static class SlotHolderAS
{
    public static readonly CallSlot<object> Slot06 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot12 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> CloseCall = CallSlot<object>.Call("Close");
    public static readonly CallSlot<object> Target = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Close<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Release<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
