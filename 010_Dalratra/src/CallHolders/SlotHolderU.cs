// Call holder of 010, written from its 1 call site (see CallSlot.cs and README, "010 Dalratra").

internal static class SlotHolderU
{
    public static readonly CallSlot<object> Primary = CallSlot<object>.Event("TextBoxFilterChar");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
