
internal static class IntOperators
{
    public static readonly CallSlot<int> Count = CallSlot<int>.Get("Count");
    public static R GetCount<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
