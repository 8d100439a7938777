// Call holder of 010, written from its 1 call site (see CallSlot.cs and README, "010 Dalratra").

internal static class TextCaseConverter
{
    public static readonly CallSlot<string> IgnoreCase = CallSlot<string>.Call("ToUpper");
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
