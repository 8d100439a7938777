// Call holder of 010, written from its 18 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class ColumnKeyReader
{
    public static readonly CallSlot<string> Slot13 = CallSlot<string>.Get("Key");
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
