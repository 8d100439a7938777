
internal static class MenuBuilder
{
    public static readonly CallSlot<object> Paint = CallSlot<object>.Event("Paint");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
