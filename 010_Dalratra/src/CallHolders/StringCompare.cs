
internal static class StringCompare
{
    public static readonly CallSlot<bool> EqualsOperation = CallSlot<bool>.Of("String.Equals", a => string.Equals(a[0] as string, a[1] as string, global::System.StringComparison.Ordinal));
    public static R MatchesText<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
