
internal static class ColumnTitleSetter
{
    public static readonly CallSlot<object> j1f0kaAKZZ = CallSlot<object>.Call("Add");
    public static R E5RaJq8Tr<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
