
internal static class SlotHolder17
{
    public static readonly CallSlot<object> Add = CallSlot<object>.Call("Add");
    public static R AddRow<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
