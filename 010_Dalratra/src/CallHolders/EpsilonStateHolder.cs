// Call holder of 010, written from its 6 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class EpsilonStateHolder
{
    public static readonly CallSlot<bool> Instance01 = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static R ToFlag<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
