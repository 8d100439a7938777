
internal static class CaptionLookup
{
    public static readonly CallSlot<object> Default = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> Slot01 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the member
    public static R Get<R>(CallSlot<R> slot) { return slot.Run(); }
    public static R GetCaption<R>(CallSlot<R> slot) { return slot.Run(); }
}
