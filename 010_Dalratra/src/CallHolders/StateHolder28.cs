
internal static class StateHolder28
{
    public static readonly CallSlot<object> CurRow = CallSlot<object>.Get("CurRow");
    public static readonly CallSlot<object> CurCell = CallSlot<object>.Get("CurCell");
    public static readonly CallSlot<object> Value03 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetValue<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
