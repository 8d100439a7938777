
internal static class ButtonStyles
{
    public static readonly CallSlot<object> DefaultColumnType = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Hover = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Normal = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R AddColumn<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Call<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetCell<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetColumn<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetRowModeStyle<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
