
internal static class MessageBoxes
{
    public static readonly CallSlot<object> Type = CallSlot<object>.Set("Type");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
