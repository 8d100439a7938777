
internal static class CellValueWriter
{
    public static readonly CallSlot<object> Value = CallSlot<object>.Set("Value");
    public static readonly CallSlot<object> RowData = CallSlot<object>.Set("RowData");
    public static R SetCellValue2<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
