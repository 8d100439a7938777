
internal static class ValueSetter
{
    public static readonly CallSlot<object> AutoSave = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Brightness = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Value = CallSlot<object>.Set("Value");
    public static readonly CallSlot<object> Language = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Theme = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R SetCellValue2<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
