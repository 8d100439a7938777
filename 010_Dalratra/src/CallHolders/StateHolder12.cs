
internal static class StateHolder12
{
    public static readonly CallSlot<object> CellMouseUp = CallSlot<object>.Event("CellMouseUp");
    public static R AttachMouseUp<R>(object a0, global::TenTec.Windows.iGridLib.iGCellMouseUpEventHandler a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
