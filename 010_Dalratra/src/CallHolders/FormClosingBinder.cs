
internal static class FormClosingBinder
{
    public static readonly CallSlot<object> FormClosing = CallSlot<object>.Event("FormClosing");
    public static R Attach<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Call<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
