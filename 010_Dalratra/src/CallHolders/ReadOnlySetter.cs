
internal static class ReadOnlySetter
{
    public static readonly CallSlot<object> TabStop = CallSlot<object>.Set("TabStop");
    public static R SetFlag<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
