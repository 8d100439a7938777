
internal static class InstanceHolder59
{
    public static readonly CallSlot<object> Rows = CallSlot<object>.Get("Rows");
    public static readonly CallSlot<object> Slot02 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R GetRows<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
