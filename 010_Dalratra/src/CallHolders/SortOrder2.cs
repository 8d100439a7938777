
internal static class SortOrder2
{
    public static readonly CallSlot<object> Rows = CallSlot<object>.Get("Rows");
    public static readonly CallSlot<object> RowsField = CallSlot<object>.Get("Rows");
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
