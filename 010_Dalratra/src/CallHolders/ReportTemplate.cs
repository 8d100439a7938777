
internal static class ReportTemplate
{
    public static readonly CallSlot<object> Fallback = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Invoke<R>(CallSlot<R> slot) { return slot.Run(); }
}
