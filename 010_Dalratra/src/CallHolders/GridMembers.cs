
internal static class GridMembers
{
    public static readonly CallSlot<object> Rows = CallSlot<object>.Get("Rows");
    public static readonly CallSlot<global::TenTec.Windows.iGridLib.iGRowCollection> RowsProperty = CallSlot<global::TenTec.Windows.iGridLib.iGRowCollection>.Get("Rows");
    public static R GetRows<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
