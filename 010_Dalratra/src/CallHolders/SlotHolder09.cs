
internal static class SlotHolder09
{
    public static readonly CallSlot<object> Format = CallSlot<object>.Set("Format");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
