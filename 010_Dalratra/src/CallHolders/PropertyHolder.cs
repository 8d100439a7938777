
internal static class PropertyHolder
{
    public static readonly CallSlot<global::TenTec.Windows.iGridLib.iGCell> Item = CallSlot<global::TenTec.Windows.iGridLib.iGCell>.Get("Item");
    public static readonly CallSlot<object> ItemProperty = CallSlot<object>.Get("Item");
    public static R ReadCell<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
