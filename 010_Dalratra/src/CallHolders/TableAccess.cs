
internal static class TableAccess
{
    public static readonly CallSlot<object> Mlx4vSC3rp = CallSlot<object>.Get("Item");
    public static readonly CallSlot<object> ParseText = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R E5RaJq8Tr<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
