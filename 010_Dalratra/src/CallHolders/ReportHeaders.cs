internal static class ReportHeaders
{
    // Both call sites make a language pack (SpLanguage, which reads a file) of each entry of the language folder, in name
    // order as Windows lists a folder (the first pack is the start language).
    public static readonly CallSlot<string[]> GetFiles = CallSlot<string[]>.Of("Directory.GetFiles", a => System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OrderBy(System.IO.Directory.GetFiles(HostPath(a[0])), F => F, System.StringComparer.OrdinalIgnoreCase)));
    internal static string HostPath(object Path) { return ((string)Path).Replace('\\', System.IO.Path.DirectorySeparatorChar); }
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Split<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
