
internal static class SharedStateHolder
{
    public static readonly CallSlot<global::System.Windows.Forms.Control> Panel1Member = CallSlot<global::System.Windows.Forms.Control>.Get("Panel1");
    public static readonly CallSlot<global::System.Windows.Forms.Control> Panel2Member = CallSlot<global::System.Windows.Forms.Control>.Get("Panel2");
    public static readonly CallSlot<global::System.Windows.Forms.Control> Panel1 = CallSlot<global::System.Windows.Forms.Control>.Get("Panel1");
    public static readonly CallSlot<global::System.Windows.Forms.Control> Panel2 = CallSlot<global::System.Windows.Forms.Control>.Get("Panel2");
    public static R GetPanel<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
