
internal static class PrinterHolder
{
    public static readonly CallSlot<object> FormatInfo = CallSlot<object>.Set("FormatInfo");
    public static readonly CallSlot<object> Secondary = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Set<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetValue<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
