
internal static class StateHolder92
{
    public static readonly CallSlot<object> SelectionLength = CallSlot<object>.Set("SelectionLength");
    public static readonly CallSlot<object> SelectionStart = CallSlot<object>.Set("SelectionStart");
    public static readonly CallSlot<object> Value06 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Value10 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> SpanRows = CallSlot<object>.Set("SpanRows");
    public static readonly CallSlot<object> SpanCols = CallSlot<object>.Set("SpanCols");
    public static readonly CallSlot<object> Width = CallSlot<object>.Set("Width");
    public static readonly CallSlot<object> Value19 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Set<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetSpan<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
