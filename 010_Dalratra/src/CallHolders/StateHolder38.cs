
internal static class StateHolder38
{
    public static readonly CallSlot<global::System.Drawing.Font> FontPropertyName = CallSlot<global::System.Drawing.Font>.Get("Font");
    public static readonly CallSlot<global::System.Drawing.Font> Font = CallSlot<global::System.Drawing.Font>.Get("Font");
    public static readonly CallSlot<object> Value04 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetValue<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R ReadFont<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
