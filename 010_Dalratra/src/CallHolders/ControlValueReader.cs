
internal static class ControlValueReader
{
    public static readonly CallSlot<decimal> DecimalSlot = CallSlot<decimal>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<decimal> Default = CallSlot<decimal>.Get("Value");
    public static readonly CallSlot<object> Value = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<decimal> ValueMode = CallSlot<decimal>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> ValueProperty = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> flRMthqy5B = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Read<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R ReadDecimal<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
