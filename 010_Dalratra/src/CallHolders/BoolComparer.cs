// Call holder of 010, written from its 2 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class BoolComparer
{
    public static readonly CallSlot<global::TenTec.Windows.iGridLib.iGBool> Accessor = CallSlot<global::TenTec.Windows.iGridLib.iGBool>.Get("ReadOnly");
    public static R GetValue<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
