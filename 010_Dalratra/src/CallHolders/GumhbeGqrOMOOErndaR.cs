
internal static class GumhbeGqrOMOOErndaR
{
    public static readonly CallSlot<object> CodeSequence = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot1 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Next2<R>(CallSlot<R> slot) { return slot.Run(); }
}
