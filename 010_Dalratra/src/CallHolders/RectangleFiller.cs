
internal static class RectangleFiller
{
    public static readonly CallSlot<object> FillRectangle = CallSlot<object>.Call("FillRectangle");
    public static R Invoke<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
