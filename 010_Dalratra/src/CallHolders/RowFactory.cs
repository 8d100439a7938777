
internal static class RowFactory
{
    public static readonly CallSlot<object> Row = CallSlot<object>.Get("Row");
    public static readonly CallSlot<global::TenTec.Windows.iGridLib.iGRow> Add = CallSlot<global::TenTec.Windows.iGridLib.iGRow>.Call("Add");
    public static R GetGridRow<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
