
internal static class ZipArchive
{
    public static readonly CallSlot<object> DefaultRow = CallSlot<object>.Get("DefaultRow");
    public static readonly CallSlot<object> DefaultRowGetter = CallSlot<object>.Get("DefaultRow");
    public static readonly CallSlot<object> DefaultRowProperty = CallSlot<object>.Get("DefaultRow");
    public static readonly CallSlot<object> DefaultRowSlot = CallSlot<object>.Get("DefaultRow");
    public static readonly CallSlot<object> Header = CallSlot<object>.Get("Header");
    public static readonly CallSlot<object> HeaderField = CallSlot<object>.Get("Header");
    public static R Apply<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Call<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetDefaultRow<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Read<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
