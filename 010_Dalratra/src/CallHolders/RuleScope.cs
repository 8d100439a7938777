// Call holder of 010, written from its 28 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class RuleScope
{
    public static readonly CallSlot<object> CellsField = CallSlot<object>.Get("Cells");
    public static readonly CallSlot<object> Handler = CallSlot<object>.Get("Cells");
    public static readonly CallSlot<object> Slot = CallSlot<object>.Get("Cells");
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
