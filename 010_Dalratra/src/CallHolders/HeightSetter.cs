
internal static class HeightSetter
{
    public static readonly CallSlot<object> Mode = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> g2dDSwjlrl = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
