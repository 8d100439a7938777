// Call holder of 010, written from its 7 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class SlotHolder60
{
    public static readonly CallSlot<object> Slot2 = CallSlot<object>.Set("TextAlign");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetAlignment<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
