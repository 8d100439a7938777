
internal static class StateHolder41
{
    public static readonly CallSlot<object> AutoScaleDimensionsProperty = CallSlot<object>.Set("AutoScaleDimensions");
    public static readonly CallSlot<object> AutoScaleDimensions = CallSlot<object>.Set("AutoScaleDimensions");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetAutoScale<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
