
internal static class MenuItems
{
    public static readonly CallSlot<object> Checked = CallSlot<object>.Set("Checked");
    public static readonly CallSlot<object> TabStop = CallSlot<object>.Set("TabStop");
    public static readonly CallSlot<object> CopyItem = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> CutItem = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> DeleteItem = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> UseVisualThemeForBackground = CallSlot<object>.Set("UseVisualThemeForBackground");
    public static readonly CallSlot<object> Multiline = CallSlot<object>.Set("Multiline");
    public static readonly CallSlot<object> ReadOnly = CallSlot<object>.Set("ReadOnly");
    public static readonly CallSlot<object> SearchItem = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> SettingsItem = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> TabStopFlag = CallSlot<object>.Set("TabStop");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetChecked<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetFlag<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetState<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
