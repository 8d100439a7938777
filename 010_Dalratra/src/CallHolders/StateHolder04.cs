
internal static class StateHolder04
{
    public static readonly CallSlot<object> Nodes = CallSlot<object>.Get("Nodes");
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
