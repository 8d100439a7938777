// Call holder of 010, written from its 4 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class NameProxy
{
    public static readonly CallSlot<string> Slot02 = CallSlot<string>.Get("Name");
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
