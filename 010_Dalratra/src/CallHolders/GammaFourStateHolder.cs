
internal static class GammaFourStateHolder
{
    public static readonly CallSlot<object> SelectedIndex = CallSlot<object>.Set("SelectedIndex");
    public static readonly CallSlot<object> TabIndex = CallSlot<object>.Set("TabIndex");
    public static readonly CallSlot<object> Instance01 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Instance02 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Instance03 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Instance04 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Width = CallSlot<object>.Set("Width");
    public static readonly CallSlot<object> Left = CallSlot<object>.Set("Left");
    public static readonly CallSlot<object> Top = CallSlot<object>.Set("Top");
    public static readonly CallSlot<object> Instance10 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> TextEditorWidth = CallSlot<object>.Set("TextEditorWidth");
    public static readonly CallSlot<object> Instance16 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Height = CallSlot<object>.Set("Height");
    public static readonly CallSlot<object> Value = CallSlot<object>.Set("Value");
    public static readonly CallSlot<object> Instance20 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> PanelValueField = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> SplitterDistanceSlot = CallSlot<object>.Set("SplitterDistance");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R ApplyStyle<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetValue<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
