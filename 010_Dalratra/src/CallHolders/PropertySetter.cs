
internal static class PropertySetter
{
    public static readonly CallSlot<object> DefaultRowStyle = CallSlot<object>.Set("Name");
    public static readonly CallSlot<object> EmptyField = CallSlot<object>.Set("FormatString");
    public static readonly CallSlot<object> HintField = CallSlot<object>.Set("LabelText");
    public static readonly CallSlot<object> LabelField = CallSlot<object>.Set("Id");
    public static readonly CallSlot<object> Lambda = CallSlot<object>.Set("FormatString");
    public static readonly CallSlot<object> Notifications = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> NullValue = CallSlot<object>.Set("Tag");
    public static readonly CallSlot<object> Sigma = CallSlot<object>.Set("KeyTip");
    public static readonly CallSlot<object> Tau = CallSlot<object>.Set("LabelText");
    public static readonly CallSlot<object> Theta = CallSlot<object>.Set("Id");
    public static readonly CallSlot<object> ValidationField = CallSlot<object>.Set("KeyTip");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetCellValue2<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
