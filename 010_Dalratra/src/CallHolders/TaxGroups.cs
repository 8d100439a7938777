
internal static class TaxGroups
{
    public static readonly CallSlot<object> AutoScaleModeProperty = CallSlot<object>.Set("AutoScaleMode");
    public static readonly CallSlot<object> AutoScaleMode = CallSlot<object>.Set("AutoScaleMode");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetAutoScaleMode<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
