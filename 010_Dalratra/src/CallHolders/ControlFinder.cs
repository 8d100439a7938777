// Call holder of 010, written from its 3 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class ControlFinder
{
    public static readonly CallSlot<object> CellDropDown = CallSlot<object>.Get("DropDownControl");
    public static readonly CallSlot<object> StyleDropDown = CallSlot<object>.Get("DropDownControl");
    public static R GetDropDown<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
