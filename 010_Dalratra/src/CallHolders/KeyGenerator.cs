
internal static class KeyGenerator
{
    public static readonly CallSlot<object> Now = CallSlot<object>.Of("DateTime.Now", a => global::System.DateTime.Now);
    public static R Next2<R>(CallSlot<R> slot) { return slot.Run(); }
}
