
internal static class SlotHolder54
{
    public static readonly CallSlot<object> View = CallSlot<object>.Set("View");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
