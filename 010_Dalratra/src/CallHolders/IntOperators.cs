
internal static class IntOperators
{
    public static readonly CallSlot<int> Instance01 = CallSlot<int>.Get("Count");
    public static readonly CallSlot<int> MaxColumns = CallSlot<int>.Get("Count");
    public static R GetCount<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
