
internal static class BoolComparer
{
    public static readonly CallSlot<global::TenTec.Windows.iGridLib.iGBool> ReadOnly = CallSlot<global::TenTec.Windows.iGridLib.iGBool>.Get("ReadOnly");
    public static R GetValue<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
