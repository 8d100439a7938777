// Call holder of 010, written from its 1 call site (see CallSlot.cs and README, "010 Dalratra").

internal static class CryptoKeyStore
{
    public static readonly CallSlot<object> Current = CallSlot<object>.Get("Item");
    public static R Invoke<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
