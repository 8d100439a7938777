
internal static class PatternMatcher
{
    public static readonly CallSlot<bool> IsMatchOperation = CallSlot<bool>.Of("Regex.IsMatch", a => global::System.Text.RegularExpressions.Regex.IsMatch((string)a[0], (string)a[1]));
    public static R IsMatch<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
