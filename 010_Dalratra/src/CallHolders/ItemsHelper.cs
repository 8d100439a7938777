
internal static class ItemsHelper
{
    public static readonly CallSlot<object> Clear = CallSlot<object>.Call("Clear");
    public static R Reset<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
