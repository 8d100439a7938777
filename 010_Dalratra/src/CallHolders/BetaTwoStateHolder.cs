
internal static class BetaTwoStateHolder
{
    public static readonly CallSlot<object> CustomFormat = CallSlot<object>.Set("CustomFormat");
    public static readonly CallSlot<object> Instance17 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
