
internal static class UploadLimiter
{
    public static readonly CallSlot<string> Concat = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> ConcatMethod = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> ConcatToken = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> StringConcat = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static R MergeText<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
