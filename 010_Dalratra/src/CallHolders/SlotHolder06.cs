
internal static class SlotHolder06
{
    public static readonly CallSlot<global::System.Data.DataTable> Table = CallSlot<global::System.Data.DataTable>.Get("Table");
    public static readonly CallSlot<global::System.Data.DataTable> Slot4 = CallSlot<global::System.Data.DataTable>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot5 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R GetTable2<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
