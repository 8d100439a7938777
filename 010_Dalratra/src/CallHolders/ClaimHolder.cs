
internal static class ClaimHolder
{
    public static readonly CallSlot<int> IndexOf = CallSlot<int>.Call("IndexOf");
    public static R Invoke<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
