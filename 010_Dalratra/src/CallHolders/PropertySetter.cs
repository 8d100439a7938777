
internal static class PropertySetter
{
    public static readonly CallSlot<object> Name = CallSlot<object>.Set("Name");
    public static readonly CallSlot<object> FormatString = CallSlot<object>.Set("FormatString");
    public static readonly CallSlot<object> LabelText = CallSlot<object>.Set("LabelText");
    public static readonly CallSlot<object> Id = CallSlot<object>.Set("Id");
    public static readonly CallSlot<object> Notifications = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Tag = CallSlot<object>.Set("Tag");
    public static readonly CallSlot<object> KeyTip = CallSlot<object>.Set("KeyTip");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetCellValue2<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
