
internal static class PrintQueue
{
    public static readonly CallSlot<object> DrawRectangle = CallSlot<object>.Call("DrawRectangle");
    public static R Invoke<R>(object a0, object a1, object a2, object a3, object a4, object a5, CallSlot<R> slot) { return slot.Run(a0, a1, a2, a3, a4, a5); }
}
