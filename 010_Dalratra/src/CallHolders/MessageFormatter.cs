
internal static class MessageFormatter
{
    public static readonly CallSlot<string> DefaultFormat = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Concat = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static R Format<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
