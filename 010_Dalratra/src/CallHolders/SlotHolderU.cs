
internal static class SlotHolderU
{
    public static readonly CallSlot<object> TextBoxFilterChar = CallSlot<object>.Event("TextBoxFilterChar");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
