
internal static class StringMatcher
{
    public static readonly CallSlot<bool> Alternate = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<bool> Exact = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<bool> Inequality = CallSlot<bool>.Of("not String.Equals", a => !string.Equals(a[0] as string, a[1] as string, global::System.StringComparison.Ordinal));
    public static readonly CallSlot<bool> MatchSlot = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<bool> EqualsOperation = CallSlot<bool>.Of("String.Equals", a => string.Equals(a[0] as string, a[1] as string, global::System.StringComparison.Ordinal));
    public static readonly CallSlot<bool> RNqa7IuZfU = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<bool> RQR4kGZp2N = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<bool> Slot01 = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<bool> TextComparer = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<bool> Token = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static R MatchesText<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
