
internal static class GridCellReference
{
    public static readonly CallSlot<object> CellsKey = CallSlot<object>.Get("Cells");
    public static R GetGridCells<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
