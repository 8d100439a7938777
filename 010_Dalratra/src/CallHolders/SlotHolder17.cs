// Call holder of 010, written from its 3 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class SlotHolder17
{
    public static readonly CallSlot<object> Slot1 = CallSlot<object>.Call("Add");
    public static R AddRow<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
