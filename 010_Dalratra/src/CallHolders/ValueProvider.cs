
internal static class ValueProvider
{
    public static readonly CallSlot<object> SuffixText = CallSlot<object>.Of("SuffixText", a => ""); // nothing at its call sites identifies the value; it gives the empty text SuffixText starts with
    public static R Invoke<R>(CallSlot<R> slot) { return slot.Run(); }
}
