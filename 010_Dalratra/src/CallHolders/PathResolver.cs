
internal static class PathResolver
{
    public static readonly CallSlot<global::System.DateTime> Base = CallSlot<global::System.DateTime>.None(); // nothing at its call sites identifies the member
    public static R FromDayNumber<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R ToDate<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
