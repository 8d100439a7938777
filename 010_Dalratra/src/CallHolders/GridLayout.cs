
internal static class GridLayout
{
    public static readonly CallSlot<int> IndexOfCall = CallSlot<int>.Call("IndexOf");
    public static readonly CallSlot<int> Margin = CallSlot<int>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<int> IndexOfKey = CallSlot<int>.Call("IndexOfKey");
    public static R Find<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R IndexOf<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
