// Call holder of 010, written from its 2 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class GumhbeGqrOMOOErndaR
{
    public static readonly CallSlot<object> CodeSequence = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot1 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R E5RaJq8Tr<R>(CallSlot<R> slot) { return slot.Run(); }
    public static R Next2<R>(CallSlot<R> slot) { return slot.Run(); }
}
