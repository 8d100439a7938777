
internal static class NavigationBar
{
    public static readonly CallSlot<global::System.Data.DataRow> Item = CallSlot<global::System.Data.DataRow>.Get("Item");
    public static R GetItem<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R GetItem2<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R GetRow<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
