// Call holder of 010, written from its 1 call site (see CallSlot.cs and README, "010 Dalratra").

internal static class KeyGenerator
{
    public static readonly CallSlot<object> Slot1 = CallSlot<object>.Of("DateTime.Now", a => global::System.DateTime.Now);
    public static R Next2<R>(CallSlot<R> slot) { return slot.Run(); }
}
