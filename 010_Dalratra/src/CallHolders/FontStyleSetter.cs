
internal static class FontStyleSetter
{
    public static readonly CallSlot<object> FontStyleMode = CallSlot<object>.Set("FontStyle");
    public static readonly CallSlot<object> FontStyle = CallSlot<object>.Set("FontStyle");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetFontStyle<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
