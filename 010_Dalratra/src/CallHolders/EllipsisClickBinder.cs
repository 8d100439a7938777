
internal static class EllipsisClickBinder
{
    public static readonly CallSlot<object> EllipsisButtonClick = CallSlot<object>.Event("EllipsisButtonClick");
    public static R Bind<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
