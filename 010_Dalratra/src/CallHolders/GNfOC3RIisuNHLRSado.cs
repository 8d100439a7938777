
internal static class GNfOC3RIisuNHLRSado
{
    public static readonly CallSlot<object> Slot15 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
