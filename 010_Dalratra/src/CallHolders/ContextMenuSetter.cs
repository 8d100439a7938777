
internal static class ContextMenuSetter
{
    public static readonly CallSlot<object> ContextMenuStrip = CallSlot<object>.Set("ContextMenuStrip");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
