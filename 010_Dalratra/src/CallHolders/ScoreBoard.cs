
internal static class ScoreBoard
{
    public static readonly CallSlot<object> Value = CallSlot<object>.Set("Value");
    public static readonly CallSlot<object> Minimum = CallSlot<object>.Set("Minimum");
    public static readonly CallSlot<object> Maximum = CallSlot<object>.Set("Maximum");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetValue<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
