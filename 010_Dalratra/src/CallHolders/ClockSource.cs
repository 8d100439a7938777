
internal static class ClockSource
{
    public static readonly CallSlot<global::System.DateTime> Now = CallSlot<global::System.DateTime>.Of("DateTime.Now", a => global::System.DateTime.Now);
    public static R GetNow<R>(CallSlot<R> slot) { return slot.Run(); }
}
