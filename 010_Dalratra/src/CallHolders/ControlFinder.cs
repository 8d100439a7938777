
internal static class ControlFinder
{
    public static readonly CallSlot<object> DropDownControl = CallSlot<object>.Get("DropDownControl");
    public static R GetDropDown<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
