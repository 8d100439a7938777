
internal static class AlphaTwoStateHolder
{
    public static readonly CallSlot<string> Instance01 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
