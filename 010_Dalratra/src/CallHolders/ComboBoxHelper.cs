// Call holder of 010, written from its 7 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class ComboBoxHelper
{
    public static readonly CallSlot<object> ItemsKey = CallSlot<object>.Get("Items");
    public static readonly CallSlot<object> ItemsProperty = CallSlot<object>.Get("Items");
    public static R GetItems<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
