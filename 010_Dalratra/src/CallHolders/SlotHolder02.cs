
internal static class SlotHolder02
{
    public static readonly CallSlot<global::System.Data.DataRowCollection> RowsName = CallSlot<global::System.Data.DataRowCollection>.Get("Rows");
    public static readonly CallSlot<global::System.Collections.IEnumerable> Rows = CallSlot<global::System.Collections.IEnumerable>.Get("Rows");
    public static R GetRows<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
