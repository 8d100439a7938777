
internal static class SupplierOptions
{
    public static readonly CallSlot<global::TenTec.Windows.iGridLib.iGCell> Item = CallSlot<global::TenTec.Windows.iGridLib.iGCell>.Get("Item");
    public static readonly CallSlot<object> ItemProperty = CallSlot<object>.Get("Item");
    public static R CellAt<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
    public static R GetCell<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
    public static R GetCellAt<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
    public static R GetItem<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
    public static R Invoke<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
    public static R ReadCellAt<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
