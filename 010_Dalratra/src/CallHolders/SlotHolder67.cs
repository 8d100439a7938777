
internal static class SlotHolder67
{
    public static readonly CallSlot<object> StartPosition = CallSlot<object>.Set("StartPosition");
    public static R SetStartPosition<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
