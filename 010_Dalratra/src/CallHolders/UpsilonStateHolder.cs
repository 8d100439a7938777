
internal static class UpsilonStateHolder
{
    public static readonly CallSlot<object> Cols = CallSlot<object>.Get("Cols");
    public static readonly CallSlot<global::System.Collections.IEnumerable> ColsProperty = CallSlot<global::System.Collections.IEnumerable>.Get("Cols");
    public static R GetColumns<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
