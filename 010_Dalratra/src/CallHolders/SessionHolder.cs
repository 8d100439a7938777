
internal static class SessionHolder
{
    public static readonly CallSlot<object> Primary = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Windows.Forms.Control> Secondary = CallSlot<global::System.Windows.Forms.Control>.None(); // nothing at its call sites identifies the member
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Resolve<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
