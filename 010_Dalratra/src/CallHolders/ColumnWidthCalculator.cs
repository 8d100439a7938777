
internal static class ColumnWidthCalculator
{
    public static readonly CallSlot<int> Height = CallSlot<int>.Get("Height");
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
