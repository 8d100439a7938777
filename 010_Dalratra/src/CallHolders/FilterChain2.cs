
internal static class FilterChain2
{
    public static readonly CallSlot<object> CellStyle = CallSlot<object>.Set("CellStyle");
    public static readonly CallSlot<object> Secondary = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Call<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetCellStyle<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
