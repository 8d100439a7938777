
internal static class InstanceHolder73
{
    public static readonly CallSlot<string[]> SplitCall = CallSlot<string[]>.Call("Split");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Split<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SplitText<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
