
internal static class CellHolder
{
    public static readonly CallSlot<object> DialogMethod = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R ShowDialog<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
