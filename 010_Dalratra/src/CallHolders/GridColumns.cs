// Call holder of 010, written from its 6 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class GridColumns
{
    public static readonly CallSlot<object> Instance01 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Rows = CallSlot<object>.Get("Cols");
    public static R GetColumns<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
