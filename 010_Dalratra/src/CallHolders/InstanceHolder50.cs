
internal static class InstanceHolder50
{
    public static readonly CallSlot<string> Substring = CallSlot<string>.Call("Substring");
    public static R Cut<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
