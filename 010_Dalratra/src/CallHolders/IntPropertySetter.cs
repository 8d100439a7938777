
internal static class IntPropertySetter
{
    public static readonly CallSlot<object> TabIndex = CallSlot<object>.Set("TabIndex");
    public static readonly CallSlot<object> TextEditorWidth = CallSlot<object>.Set("TextEditorWidth");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
