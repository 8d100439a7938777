
internal static class UploadLimiter
{
    public static readonly CallSlot<string> Concat = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> ConcatMethod = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> ConcatToken = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> Default = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> DefaultOption = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> Handler = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> Instance = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> Joiner = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> Merge = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> MergeField = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> MergeMode = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> MergeSlot = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> Merger = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> StringConcat = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> Separator = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> Shared = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> Slot = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> Slot01 = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> Target = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> TextField = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> TextSlot = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> Token = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static R MergeText<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
