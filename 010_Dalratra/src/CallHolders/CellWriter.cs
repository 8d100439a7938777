
internal static class CellWriter
{
    public static readonly CallSlot<object> AutoSave = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Value = CallSlot<object>.Set("Value");
    public static readonly CallSlot<object> RowData = CallSlot<object>.Set("RowData");
    public static readonly CallSlot<object> Tag = CallSlot<object>.Set("Tag");
    public static readonly CallSlot<object> SetKeyName = CallSlot<object>.Call("SetKeyName");
    public static R Call<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
    public static R SetCellValue2<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
