
internal static class LanguageOptions
{
    public static readonly CallSlot<int> IndexOfCall = CallSlot<int>.Call("IndexOf");
    public static R IndexOf<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
