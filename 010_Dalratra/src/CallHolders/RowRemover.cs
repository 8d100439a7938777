
internal static class RowRemover
{
    public static readonly CallSlot<object> Height = CallSlot<object>.Set("Height");
    public static readonly CallSlot<object> Slot04 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
