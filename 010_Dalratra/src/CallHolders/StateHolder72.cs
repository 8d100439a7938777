
internal static class StateHolder72
{
    public static readonly CallSlot<global::TenTec.Windows.iGridLib.iGRow> Item = CallSlot<global::TenTec.Windows.iGridLib.iGRow>.Get("Item");
    public static readonly CallSlot<object> ItemProperty = CallSlot<object>.Get("Item");
    public static readonly CallSlot<global::TenTec.Windows.iGridLib.iGRow> Value03 = CallSlot<global::TenTec.Windows.iGridLib.iGRow>.None(); // nothing at its call sites identifies the member
    public static R GetCell<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R GetPath<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R GetRow<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R GetValue<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R InsertRow<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R ReadRowKey<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
