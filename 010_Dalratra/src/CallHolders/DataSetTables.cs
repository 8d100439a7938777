
internal static class DataSetTables
{
    public static readonly CallSlot<object> o3n4U8kiGb = CallSlot<object>.Get("Tables");
    public static R E5RaJq8Tr<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
