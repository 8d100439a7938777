
internal static class SharedStateO
{
    public static readonly CallSlot<bool> ToBooleanOperation = CallSlot<bool>.Of("Convert.ToBoolean", a => global::System.Convert.ToBoolean(a[0], global::System.Globalization.CultureInfo.InvariantCulture));
    public static readonly CallSlot<bool> Checker = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static R Evaluate<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Test<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R ToBoolean<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
