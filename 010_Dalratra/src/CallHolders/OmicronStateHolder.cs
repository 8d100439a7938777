
internal static class OmicronStateHolder
{
    public static readonly CallSlot<object> Instance01 = CallSlot<object>.Get("Columns");
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
