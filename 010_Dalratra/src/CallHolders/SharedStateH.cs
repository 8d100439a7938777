
internal static class SharedStateH
{
    public static readonly CallSlot<global::System.Windows.Forms.MouseButtons> Buttons = CallSlot<global::System.Windows.Forms.MouseButtons>.Get("Button");
    public static readonly CallSlot<global::System.Windows.Forms.MouseButtons> FYYtBufctp = CallSlot<global::System.Windows.Forms.MouseButtons>.Get("Button");
    public static R E5RaJq8Tr<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
