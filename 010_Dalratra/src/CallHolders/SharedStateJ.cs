
internal static class SharedStateJ
{
    public static readonly CallSlot<object> HeaderStyle = CallSlot<object>.Set("HeaderStyle");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
