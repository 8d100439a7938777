
internal static class TextBuilder
{
    public static readonly CallSlot<string> Concat = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static R Invoke<R>(object a0, object a1, object a2, object a3, CallSlot<R> slot) { return slot.Run(a0, a1, a2, a3); }
}
