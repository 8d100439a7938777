
internal static class BillingPlan
{
    public static readonly CallSlot<object> SelectedCells = CallSlot<object>.Get("SelectedCells");
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetSelected<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetValue<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Read<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
