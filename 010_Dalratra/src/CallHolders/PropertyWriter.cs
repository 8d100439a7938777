
internal static class PropertyWriter
{
    public static readonly CallSlot<object> CheckedProperty = CallSlot<object>.Set("Checked");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
