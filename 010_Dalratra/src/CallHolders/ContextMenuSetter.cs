
internal static class ContextMenuSetter
{
    public static readonly CallSlot<object> QUwaNxmu1a = CallSlot<object>.Set("ContextMenuStrip");
    public static R E5RaJq8Tr<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
