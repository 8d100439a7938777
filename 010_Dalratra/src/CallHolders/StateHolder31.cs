
internal static class StateHolder31
{
    public static readonly CallSlot<object> Value04 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> SizeChanged = CallSlot<object>.Event("SizeChanged");
    public static readonly CallSlot<object> TextChanged = CallSlot<object>.Event("TextChanged");
    public static readonly CallSlot<object> Value18 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Attach<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Call<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
