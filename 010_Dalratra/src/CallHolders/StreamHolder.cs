
internal static class StreamHolder
{
    public static readonly CallSlot<object> MouseMove = CallSlot<object>.Event("MouseMove");
    public static readonly CallSlot<object> Delta = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Epsilon = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> MouseClick = CallSlot<object>.Event("MouseClick");
    public static R Bind<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
