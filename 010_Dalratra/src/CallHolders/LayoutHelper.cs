
internal static class LayoutHelper
{
    public static readonly CallSlot<object> AskPrice = CallSlot<object>.Call("SuspendLayout");
    public static readonly CallSlot<object> AskSize = CallSlot<object>.Of("ISupportInitialize.EndInit", a => { ((global::System.ComponentModel.ISupportInitialize)a[0]).EndInit(); return null; });
    public static readonly CallSlot<object> BidPrice = CallSlot<object>.Of("ISupportInitialize.BeginInit", a => { ((global::System.ComponentModel.ISupportInitialize)a[0]).BeginInit(); return null; });
    public static readonly CallSlot<object> BidSize = CallSlot<object>.Call("SuspendLayout");
    public static R Apply<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
