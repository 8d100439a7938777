
internal static class CalendarView
{
    public static readonly CallSlot<global::TenTec.Windows.iGridLib.iGCol> Item = CallSlot<global::TenTec.Windows.iGridLib.iGCol>.Get("Item");
    public static readonly CallSlot<object> ItemProperty = CallSlot<object>.Get("Item");
    public static R GetCell<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R GetItem<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
