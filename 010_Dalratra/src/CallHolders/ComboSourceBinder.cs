// Call holder of 010, written from its 4 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class ComboSourceBinder
{
    public static readonly CallSlot<object> ShowHints = CallSlot<object>.Set("DataSource");
    public static R SetCellValue2<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
