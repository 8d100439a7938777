
internal static class InstanceHolder55
{
    public static readonly CallSlot<object> AddCall = CallSlot<object>.Call("Add");
    public static R Add<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
