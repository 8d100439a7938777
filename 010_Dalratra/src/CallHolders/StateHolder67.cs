
internal static class StateHolder67
{
    public static readonly CallSlot<global::TenTec.Windows.iGridLib.iGCell> ItemKey = CallSlot<global::TenTec.Windows.iGridLib.iGCell>.Get("Item");
    public static readonly CallSlot<global::TenTec.Windows.iGridLib.iGCell> Item = CallSlot<global::TenTec.Windows.iGridLib.iGCell>.Get("Item");
    public static R GetCell<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
