
internal static class OrderBook
{
    public static readonly CallSlot<object> SuspendLayout = CallSlot<object>.Call("SuspendLayout");
    public static readonly CallSlot<object> EndInit = CallSlot<object>.Of("ISupportInitialize.EndInit", a => { ((global::System.ComponentModel.ISupportInitialize)a[0]).EndInit(); return null; });
    public static readonly CallSlot<object> BeginInit = CallSlot<object>.Of("ISupportInitialize.BeginInit", a => { ((global::System.ComponentModel.ISupportInitialize)a[0]).BeginInit(); return null; });
    public static readonly CallSlot<object> PerformLayout = CallSlot<object>.Call("PerformLayout");
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
