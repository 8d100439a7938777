
internal static class CommandHolder
{
    public static readonly CallSlot<object> Name = CallSlot<object>.Set("Name");
    public static readonly CallSlot<object> CaptionProperty = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> FormatString = CallSlot<object>.Set("FormatString");
    public static readonly CallSlot<object> Text = CallSlot<object>.Set("Text");
    public static readonly CallSlot<object> LabelText = CallSlot<object>.Set("LabelText");
    public static readonly CallSlot<object> Id = CallSlot<object>.Set("Id");
    public static readonly CallSlot<object> Member = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> ValueMember = CallSlot<object>.Set("ValueMember");
    public static readonly CallSlot<object> DisplayMember = CallSlot<object>.Set("DisplayMember");
    public static readonly CallSlot<object> ResourceTextProperty = CallSlot<object>.Set("Text");
    public static readonly CallSlot<object> Key = CallSlot<object>.Set("Key");
    public static readonly CallSlot<object> KeyTip = CallSlot<object>.Set("KeyTip");
    public static readonly CallSlot<object> SortSetter = CallSlot<object>.Set("Sort");
    public static readonly CallSlot<object> TextProperty = CallSlot<object>.Set("Text");
    public static readonly CallSlot<object> TableName = CallSlot<object>.Set("TableName");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R ApplyText<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Assign<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Execute<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetKey<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetText<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
