// The point one control takes from another (TauThreeStateHolder sets it as the first control's Location).

internal static class ItemSelector
{
    public static readonly CallSlot<object> Location = CallSlot<object>.Get("Location");
    public static R Select<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
