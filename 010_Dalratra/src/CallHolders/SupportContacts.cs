
internal static class SupportContacts
{
    public static readonly CallSlot<object> Orientation = CallSlot<object>.Set("Orientation");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
