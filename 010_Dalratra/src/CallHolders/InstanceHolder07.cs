
internal static class InstanceHolder07
{
    public static readonly CallSlot<char> Chars = CallSlot<char>.Get("Chars");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
