// Call holder of 010, written from its 1 call site (see CallSlot.cs and README, "010 Dalratra").

internal static class SlotHolder39
{
    public static readonly CallSlot<object> Slot2 = CallSlot<object>.Get("GridLines");
    public static R Call<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
