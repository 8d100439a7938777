
internal static class ColumnAdder
{
    public static readonly CallSlot<object> AddField = CallSlot<object>.Call("Add");
    public static readonly CallSlot<object> AddColumn = CallSlot<object>.Call("Add");
    public static R Add<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
