
internal static class ThemeOptions2
{
    public static readonly CallSlot<object> ColHdrMouseEnter = CallSlot<object>.Event("ColHdrMouseEnter");
    public static readonly CallSlot<object> ColHdrMouseLeave = CallSlot<object>.Event("ColHdrMouseLeave");
    public static R AddHandler<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
