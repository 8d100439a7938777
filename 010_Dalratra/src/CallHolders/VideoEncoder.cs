
internal static class VideoEncoder
{
    public static readonly CallSlot<object> CellDoubleClick = CallSlot<object>.Event("CellDoubleClick");
    public static R Attach<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R AttachDoubleClick<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
