
internal static class StringEqualityChecker
{
    // Both call sites check the language folder (StartupPath\Language\, as ProgramProperties.SupportedLanguages reads it)
    // before listing its files; a backslash is the host's separator.
    public static readonly CallSlot<bool> Exists = CallSlot<bool>.Of("Directory.Exists", a => System.IO.Directory.Exists(ReportHeaders.HostPath(a[0])));
    public static R Check<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
