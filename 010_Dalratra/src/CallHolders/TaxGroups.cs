
internal static class TaxGroups
{
    public static readonly CallSlot<object> AutoScaleModeProperty = CallSlot<object>.Set("AutoScaleMode");
    public static readonly CallSlot<object> Mode = CallSlot<object>.Set("AutoScaleMode");
    public static readonly CallSlot<object> ModeSlot = CallSlot<object>.Set("AutoScaleMode");
    public static readonly CallSlot<object> Primary = CallSlot<object>.Set("AutoScaleMode");
    public static readonly CallSlot<object> ScaleMode = CallSlot<object>.Set("AutoScaleMode");
    public static readonly CallSlot<object> ScaleModeField = CallSlot<object>.Set("AutoScaleMode");
    public static readonly CallSlot<object> ScaleModeSlot = CallSlot<object>.Set("AutoScaleMode");
    public static readonly CallSlot<object> Standard = CallSlot<object>.Set("AutoScaleMode");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetAutoScaleMode<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
