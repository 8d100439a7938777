
internal static class ControlInitializer
{
    public static readonly CallSlot<object> ApplyMethod = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> ClearField = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> ClearSlot = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> ColumnsSlot = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Default = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> DefaultMode = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> ClearCall = CallSlot<object>.Call("Clear");
    public static readonly CallSlot<object> Handler = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> InitializeMethod = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Instance = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> PerformLayout = CallSlot<object>.Call("PerformLayout");
    public static readonly CallSlot<object> Redraw = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> ResetAction = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> RowsSlot = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot01 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> X9NwpK7a5g = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Call<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Clear<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Run<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
