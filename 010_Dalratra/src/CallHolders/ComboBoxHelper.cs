
internal static class ComboBoxHelper
{
    public static readonly CallSlot<object> ItemsKey = CallSlot<object>.Get("Items");
    public static readonly CallSlot<object> ItemsProperty = CallSlot<object>.Get("Items");
    public static R GetItems<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
