
internal static class InstanceHolder09
{
    public static readonly CallSlot<global::System.Data.DataTable> Item = CallSlot<global::System.Data.DataTable>.Get("Item");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
