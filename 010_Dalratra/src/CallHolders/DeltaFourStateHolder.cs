
internal static class DeltaFourStateHolder
{
    public static readonly CallSlot<object> DefaultBool = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Instance01 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> ReadOnly = CallSlot<object>.Set("ReadOnly");
    public static readonly CallSlot<object> Instance03 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Assign<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetBool<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetValue<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
