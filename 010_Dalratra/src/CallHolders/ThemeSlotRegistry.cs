
internal static class ThemeSlotRegistry
{
    public static readonly CallSlot<global::System.Drawing.Color> Background = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Border = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> ControlText = CallSlot<global::System.Drawing.Color>.Of("SystemColors.ControlText", a => global::System.Drawing.SystemColors.ControlText);
    public static readonly CallSlot<global::System.Drawing.Color> Hover = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> h3DoC3Utin = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static R GetText<R>(CallSlot<R> slot) { return slot.Run(); }
    public static R Invoke<R>(CallSlot<R> slot) { return slot.Run(); }
    public static R Resolve<R>(CallSlot<R> slot) { return slot.Run(); }
    public static global::System.Drawing.Color Warning() { return default(global::System.Drawing.Color); } // nothing identifies the colour: Color.Empty leaves the control's own
    public static global::System.Drawing.Color Selected() { return default(global::System.Drawing.Color); } // nothing identifies the colour: Color.Empty leaves the control's own
}
