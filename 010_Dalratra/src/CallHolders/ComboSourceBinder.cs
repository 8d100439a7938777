
internal static class ComboSourceBinder
{
    public static readonly CallSlot<object> DataSource = CallSlot<object>.Set("DataSource");
    public static R SetCellValue2<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
