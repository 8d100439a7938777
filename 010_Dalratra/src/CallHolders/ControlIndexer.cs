
internal static class ControlIndexer
{
    public static readonly CallSlot<global::System.Windows.Forms.Control> Item = CallSlot<global::System.Windows.Forms.Control>.Get("Item");
    public static R GetItem<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
