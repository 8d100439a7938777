
internal static class UpsilonStateHolder
{
    public static readonly CallSlot<object> Instance01 = CallSlot<object>.Get("Cols");
    public static readonly CallSlot<global::System.Collections.IEnumerable> Rows = CallSlot<global::System.Collections.IEnumerable>.Get("Cols");
    public static R GetColumns<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
