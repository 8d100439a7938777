// Call holder of 010, written from its 1 call site (see CallSlot.cs and README, "010 Dalratra").

internal static class ReadOnlySetter
{
    public static readonly CallSlot<object> OpenItem = CallSlot<object>.Set("TabStop");
    public static R SetFlag<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
