
internal static class MapMarker
{
    public static readonly CallSlot<object> Primary = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R GetItem<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetTarget<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
