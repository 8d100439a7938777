
internal static class CommandHolder
{
    public static readonly CallSlot<object> Alpha = CallSlot<object>.Set("Name");
    public static readonly CallSlot<object> Beta = CallSlot<object>.Set("Name");
    public static readonly CallSlot<object> CaptionProperty = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> DefaultRowStyle = CallSlot<object>.Set("Name");
    public static readonly CallSlot<object> Delta = CallSlot<object>.Set("Name");
    public static readonly CallSlot<object> EmptyField = CallSlot<object>.Set("FormatString");
    public static readonly CallSlot<object> Epsilon = CallSlot<object>.Set("Text");
    public static readonly CallSlot<object> Gamma = CallSlot<object>.Set("Text");
    public static readonly CallSlot<object> HintField = CallSlot<object>.Set("LabelText");
    public static readonly CallSlot<object> LabelField = CallSlot<object>.Set("Id");
    public static readonly CallSlot<object> Lambda = CallSlot<object>.Set("FormatString");
    public static readonly CallSlot<object> Member = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Omicron = CallSlot<object>.Set("ValueMember");
    public static readonly CallSlot<object> Pi = CallSlot<object>.Set("DisplayMember");
    public static readonly CallSlot<object> ResourceTextProperty = CallSlot<object>.Set("Text");
    public static readonly CallSlot<object> Rho = CallSlot<object>.Set("Key");
    public static readonly CallSlot<object> Sigma = CallSlot<object>.Set("KeyTip");
    public static readonly CallSlot<object> SortSetter = CallSlot<object>.Set("Sort");
    public static readonly CallSlot<object> Tau = CallSlot<object>.Set("LabelText");
    public static readonly CallSlot<object> TextProperty = CallSlot<object>.Set("Text");
    public static readonly CallSlot<object> Theta = CallSlot<object>.Set("Id");
    public static readonly CallSlot<object> ValidationField = CallSlot<object>.Set("KeyTip");
    public static readonly CallSlot<object> Xi = CallSlot<object>.Set("TableName");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R ApplyText<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Assign<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Execute<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetKey<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetText<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
