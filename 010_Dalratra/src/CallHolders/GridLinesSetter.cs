
internal static class GridLinesSetter
{
    public static readonly CallSlot<object> Mode = CallSlot<object>.Set("Mode");
    public static R Call<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
