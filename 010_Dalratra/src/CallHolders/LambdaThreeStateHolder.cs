
internal static class LambdaThreeStateHolder
{
    public static readonly CallSlot<object> Instance07 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Instance12 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
