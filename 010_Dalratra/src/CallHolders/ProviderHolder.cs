
internal static class ProviderHolder
{
    public static readonly CallSlot<object> Default = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
