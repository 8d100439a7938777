
internal static class EpsilonStateHolder
{
    public static readonly CallSlot<bool> Instance01 = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static R ToFlag<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
