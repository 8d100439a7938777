
internal static class GridAccess
{
    public static readonly CallSlot<object> CellsKey = CallSlot<object>.Get("Cells");
    public static readonly CallSlot<object> CellsSlot = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R GetGridCells<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
