// Call holder of 010, written from its 1 call site (see CallSlot.cs and README, "010 Dalratra").

internal static class ReportTemplate
{
    public static readonly CallSlot<object> Fallback = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Invoke<R>(CallSlot<R> slot) { return slot.Run(); }
}
