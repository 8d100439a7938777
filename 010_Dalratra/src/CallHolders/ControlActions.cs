
internal static class ControlActions
{
    public static readonly CallSlot<object> AskSize = CallSlot<object>.Of("ISupportInitialize.EndInit", a => { ((global::System.ComponentModel.ISupportInitialize)a[0]).EndInit(); return null; });
    public static readonly CallSlot<object> ControlAction = CallSlot<object>.Call("SuspendLayout");
    public static readonly CallSlot<object> DisposeAction = CallSlot<object>.Call("Dispose");
    public static readonly CallSlot<object> EnabledState = CallSlot<object>.Of("ISupportInitialize.EndInit", a => { ((global::System.ComponentModel.ISupportInitialize)a[0]).EndInit(); return null; });
    public static readonly CallSlot<object> FormReadyState = CallSlot<object>.Call("PerformLayout");
    public static readonly CallSlot<object> Imbalance = CallSlot<object>.Call("PerformLayout");
    public static readonly CallSlot<object> LabelStyle = CallSlot<object>.Of("ISupportInitialize.BeginInit", a => { ((global::System.ComponentModel.ISupportInitialize)a[0]).BeginInit(); return null; });
    public static R Apply<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
