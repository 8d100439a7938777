
internal static class SlotHolderM
{
    public static readonly CallSlot<object> Add = CallSlot<object>.Call("Add");
    public static R Attach<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
