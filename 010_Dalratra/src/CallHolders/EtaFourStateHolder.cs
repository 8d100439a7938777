
internal static class EtaFourStateHolder
{
    public static readonly CallSlot<global::System.Drawing.Graphics> Instance01 = CallSlot<global::System.Drawing.Graphics>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Graphics> PmbtMetpW0 = CallSlot<global::System.Drawing.Graphics>.None(); // nothing at its call sites identifies the member
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
