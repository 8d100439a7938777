
internal static class MenuItems
{
    public static readonly CallSlot<object> AutoLoadFlag = CallSlot<object>.Set("Checked");
    public static readonly CallSlot<object> ClosedItem = CallSlot<object>.Set("TabStop");
    public static readonly CallSlot<object> CopyItem = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> CutItem = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> DeleteItem = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Flag = CallSlot<object>.Set("TabStop");
    public static readonly CallSlot<object> GroupFlag = CallSlot<object>.Set("TabStop");
    public static readonly CallSlot<object> HelpMenu = CallSlot<object>.Set("UseVisualThemeForBackground");
    public static readonly CallSlot<object> NewItem = CallSlot<object>.Set("Checked");
    public static readonly CallSlot<object> OpenItem = CallSlot<object>.Set("TabStop");
    public static readonly CallSlot<object> Option = CallSlot<object>.Set("TabStop");
    public static readonly CallSlot<object> RedoItem = CallSlot<object>.Set("Multiline");
    public static readonly CallSlot<object> RefreshItem = CallSlot<object>.Set("Checked");
    public static readonly CallSlot<object> RequiredFlag = CallSlot<object>.Set("Multiline");
    public static readonly CallSlot<object> SaveItem = CallSlot<object>.Set("ReadOnly");
    public static readonly CallSlot<object> SearchItem = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> SecondaryFlag = CallSlot<object>.Set("TabStop");
    public static readonly CallSlot<object> SettingsItem = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> TabItem = CallSlot<object>.Set("TabStop");
    public static readonly CallSlot<object> TabStopFlag = CallSlot<object>.Set("TabStop");
    public static readonly CallSlot<object> ToggleItem = CallSlot<object>.Set("TabStop");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetChecked<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetFlag<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetState<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
