
internal static class SlotHolder39
{
    public static readonly CallSlot<object> GridLines = CallSlot<object>.Get("GridLines");
    public static R Call<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
