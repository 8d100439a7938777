
internal static class FormClosingHelper
{
    public static readonly CallSlot<object> Handler = CallSlot<object>.None(); // base.OnFormClosing(e), which a holder cannot reach
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
