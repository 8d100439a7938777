
internal static class CommentThread
{
    public static readonly CallSlot<int> Primary = CallSlot<int>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R ToLevel<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R ToStyleValue<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
