// Call holder of 010, written from its 3 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class GridCellReference
{
    public static readonly CallSlot<object> CellsKey = CallSlot<object>.Get("Cells");
    public static R GetGridCells<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
