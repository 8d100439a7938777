
internal static class MuFourStateHolder
{
    public static readonly CallSlot<object> Instance05 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Send<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
