
internal static class EventBinder
{
    public static readonly CallSlot<object> CellMouseEnter = CallSlot<object>.Event("CellMouseEnter");
    public static readonly CallSlot<object> CellMouseEnterSlot = CallSlot<object>.Event("CellMouseEnter");
    public static readonly CallSlot<object> CellMouseLeave = CallSlot<object>.Event("CellMouseLeave");
    public static R Bind<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
