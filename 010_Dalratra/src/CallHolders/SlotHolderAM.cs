
internal static class SlotHolderAM
{
    public static readonly CallSlot<object> SelectedValueChanged = CallSlot<object>.Event("SelectedValueChanged");
    public static readonly CallSlot<object> LoadEvent = CallSlot<object>.Event("Load");
    public static readonly CallSlot<object> LoadEvent2 = CallSlot<object>.Event("Load");
    public static readonly CallSlot<object> Click = CallSlot<object>.Event("Click");
    public static readonly CallSlot<object> Load = CallSlot<object>.Event("Load");
    public static readonly CallSlot<object> Enter = CallSlot<object>.Event("Enter");
    public static readonly CallSlot<object> Slot06 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Shown = CallSlot<object>.Event("Shown");
    public static readonly CallSlot<object> CheckedChanged = CallSlot<object>.Event("CheckedChanged");
    public static readonly CallSlot<object> Slot09 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> ValueChanged = CallSlot<object>.Event("ValueChanged");
    public static readonly CallSlot<object> Slot13 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot14 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Resize = CallSlot<object>.Event("Resize");
    public static readonly CallSlot<object> Slot18 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Tick = CallSlot<object>.Event("Tick");
    public static readonly CallSlot<object> TickEvent = CallSlot<object>.Event("Tick");
    public static R AddHandler<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Attach<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R AttachHandler<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
