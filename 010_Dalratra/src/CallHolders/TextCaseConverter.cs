
internal static class TextCaseConverter
{
    public static readonly CallSlot<string> ToUpper = CallSlot<string>.Call("ToUpper");
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
