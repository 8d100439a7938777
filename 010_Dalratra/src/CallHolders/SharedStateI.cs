
internal static class SharedStateI
{
    public static readonly CallSlot<object> Mode = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Clear = CallSlot<object>.Call("Clear");
    public static R Apply<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
