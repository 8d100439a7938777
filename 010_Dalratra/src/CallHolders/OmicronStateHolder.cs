
internal static class OmicronStateHolder
{
    public static readonly CallSlot<object> Columns = CallSlot<object>.Get("Columns");
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
