
internal static class MethodSlotHolder
{
    public static readonly CallSlot<object> ClosePrice = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Dispose = CallSlot<object>.Call("Dispose");
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
