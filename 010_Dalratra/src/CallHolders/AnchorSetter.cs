
internal static class AnchorSetter
{
    public static readonly CallSlot<object> Anchor = CallSlot<object>.Set("Anchor");
    public static readonly CallSlot<object> AnchorField = CallSlot<object>.Set("Anchor");
    public static readonly CallSlot<object> AnchorMode = CallSlot<object>.Set("Anchor");
    public static readonly CallSlot<object> AnchorProperty = CallSlot<object>.Set("Anchor");
    public static readonly CallSlot<object> AnchorSlot = CallSlot<object>.Set("Anchor");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetAnchor<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
