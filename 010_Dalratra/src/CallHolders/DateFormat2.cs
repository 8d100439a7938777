
internal static class DateFormat2
{
    public static readonly CallSlot<string> Default = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static R Invoke<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
