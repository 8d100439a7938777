
internal static class MetricHolder
{
    public static readonly CallSlot<object> KeyDownEventKey = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> KeyDown = CallSlot<object>.Event("KeyDown");
    public static readonly CallSlot<object> Quaternary = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Bind<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
