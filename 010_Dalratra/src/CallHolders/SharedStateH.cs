
internal static class SharedStateH
{
    public static readonly CallSlot<global::System.Windows.Forms.MouseButtons> Buttons = CallSlot<global::System.Windows.Forms.MouseButtons>.Get("Button");
    public static readonly CallSlot<global::System.Windows.Forms.MouseButtons> Button = CallSlot<global::System.Windows.Forms.MouseButtons>.Get("Button");
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
