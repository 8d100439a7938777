// Call holder of 010, written from its 3 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class MapMarker
{
    public static readonly CallSlot<object> Primary = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R GetItem<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetTarget<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
