
internal static class TextProxy
{
    public static readonly CallSlot<global::System.Drawing.FontFamily> FontFamily = CallSlot<global::System.Drawing.FontFamily>.Get("FontFamily");
    public static readonly CallSlot<object> DefaultPrefix = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> KeySlot = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> LabelText = CallSlot<string>.Get("Text");
    public static readonly CallSlot<object> RowKeyText = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> SearchText = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> ToStringCall = CallSlot<string>.Call("ToString"); // the row value as text (DataBaseFactory.RunDiagnosticStep: the user code step 13 reads and later steps put in their statements)
    public static readonly CallSlot<string> Slot06 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Text = CallSlot<string>.Get("Text"); // the text box's text (FrmOptions: the offline locations)
    public static readonly CallSlot<string> Slot11 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot19 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> ValueKind = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
