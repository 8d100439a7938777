
internal static class InstanceHolder05
{
    public static readonly CallSlot<object> ColHdrMouseUp = CallSlot<object>.Event("ColHdrMouseUp");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
