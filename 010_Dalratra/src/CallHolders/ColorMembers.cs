
internal static class ColorMembers
{
    public static readonly CallSlot<global::System.Drawing.Color> ControlText = CallSlot<global::System.Drawing.Color>.Of("SystemColors.ControlText", a => global::System.Drawing.SystemColors.ControlText);
    public static R LookupSetting<R>(CallSlot<R> slot) { return slot.Run(); }
}
