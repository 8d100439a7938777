// Call holder of 010, written from its 2 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class SlotHolder16
{
    public static readonly CallSlot<char> Slot1 = CallSlot<char>.Of("(char)", a => (char)global::System.Convert.ToInt32(a[0]));
    public static R E5RaJq8Tr<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
