
internal static class StateHolder78
{
    public static readonly CallSlot<object> Item = CallSlot<object>.Get("Item");
    public static readonly CallSlot<global::TenTec.Windows.iGridLib.iGCell> ItemProperty = CallSlot<global::TenTec.Windows.iGridLib.iGCell>.Get("Item");
    public static R Get<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R GetCell<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R GetItem<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Read<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
