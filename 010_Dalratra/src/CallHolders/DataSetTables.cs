
internal static class DataSetTables
{
    public static readonly CallSlot<object> Tables = CallSlot<object>.Get("Tables");
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
