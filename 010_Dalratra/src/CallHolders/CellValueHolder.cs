
internal static class CellValueHolder
{
    public static readonly CallSlot<object> SetValue = CallSlot<object>.Set("Value");
    public static readonly CallSlot<object> Tag = CallSlot<object>.Set("Tag");
    public static readonly CallSlot<object> Value = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R SetCellValue2<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
