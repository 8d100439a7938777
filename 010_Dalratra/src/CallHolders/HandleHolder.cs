
internal static class HandleHolder
{
    public static readonly CallSlot<object> CancelButton = CallSlot<object>.Set("CancelButton");
    public static R Call<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
