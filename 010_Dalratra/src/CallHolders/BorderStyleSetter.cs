
internal static class BorderStyleSetter
{
    public static readonly CallSlot<object> BorderStyle = CallSlot<object>.Set("BorderStyle");
    public static readonly CallSlot<object> BorderStyleProperty = CallSlot<object>.Set("BorderStyle");
    public static R SetBorder<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
