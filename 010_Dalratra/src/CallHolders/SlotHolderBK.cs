
internal static class SlotHolderBK
{
    public static readonly CallSlot<object> Slot01 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot02 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Call<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
