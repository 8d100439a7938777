
internal static class MessageHolder
{
    public static readonly CallSlot<object> Add = CallSlot<object>.Call("Add");
    public static readonly CallSlot<global::TenTec.Windows.iGridLib.iGCol> AddCall = CallSlot<global::TenTec.Windows.iGridLib.iGCol>.Call("Add");
    public static R CreateColumn<R>(object a0, object a1, object a2, object a3, CallSlot<R> slot) { return slot.Run(a0, a1, a2, a3); }
    public static R Invoke<R>(object a0, object a1, object a2, object a3, CallSlot<R> slot) { return slot.Run(a0, a1, a2, a3); }
}
