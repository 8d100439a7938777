
internal static class ColorResolver
{
    public static readonly CallSlot<global::System.Drawing.Color> AlternateRowColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> AnchorValue = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Control = CallSlot<global::System.Drawing.Color>.Of("SystemColors.Control", a => global::System.Drawing.SystemColors.Control);
    public static readonly CallSlot<global::System.Drawing.Color> BackTone = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Background = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> BackgroundColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> BorderShade = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> CaptionEndColorKey = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> ActiveCaptionText = CallSlot<global::System.Drawing.Color>.Of("SystemColors.ActiveCaptionText", a => global::System.Drawing.SystemColors.ActiveCaptionText);
    public static readonly CallSlot<global::System.Drawing.Color> CaptionGradientEndColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> ChildRowColorKey = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Color01 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Color02 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Color03 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Color04 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Color05 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Color06 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Color07 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> ColorA = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> ColorB = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> ControlBack = CallSlot<global::System.Drawing.Color>.Of("SystemColors.Control", a => global::System.Drawing.SystemColors.Control);
    public static readonly CallSlot<global::System.Drawing.Color> ControlColorKey = CallSlot<global::System.Drawing.Color>.Of("SystemColors.Control", a => global::System.Drawing.SystemColors.Control);
    public static readonly CallSlot<global::System.Drawing.Color> CreditColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> DebitColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> DefaultColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> DefaultRowColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> FooterSetting = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> ControlText = CallSlot<global::System.Drawing.Color>.Of("SystemColors.ControlText", a => global::System.Drawing.SystemColors.ControlText);
    public static readonly CallSlot<global::System.Drawing.Color> GradientColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> GradientEnd = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> GradientEndColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> GradientEndKey = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> GradientShade = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> GradientTone = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Window = CallSlot<global::System.Drawing.Color>.Of("SystemColors.Window", a => global::System.Drawing.SystemColors.Window);
    public static readonly CallSlot<global::System.Drawing.Color> GridColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> WindowText = CallSlot<global::System.Drawing.Color>.Of("SystemColors.WindowText", a => global::System.Drawing.SystemColors.WindowText);
    public static readonly CallSlot<global::System.Drawing.Color> GroupBack = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> GroupColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> GroupTone = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> HeaderColorKey = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> HeaderSetting = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Highlight = CallSlot<global::System.Drawing.Color>.Of("SystemColors.Highlight", a => global::System.Drawing.SystemColors.Highlight);
    public static readonly CallSlot<global::System.Drawing.Color> InnerBorder = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> InnerBorderColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> InnerBorderColorKey = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> InnerBorderKey = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> InnerBorderTone = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> HotTrack = CallSlot<global::System.Drawing.Color>.Of("SystemColors.HotTrack", a => global::System.Drawing.SystemColors.HotTrack);
    public static readonly CallSlot<global::System.Drawing.Color> Negative = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> PanelBack = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> PanelBackColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> PanelShade = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> PanelValue = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> ParentRowColorKey = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Positive = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> PositiveColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Primary = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Slot = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Slot01 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> SwitcherColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> TextTone = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Tone1 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Tone2 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Tone3 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Tone4 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Tone5 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Tone6 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> Tone7 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> WindowColor = CallSlot<global::System.Drawing.Color>.Of("SystemColors.Window", a => global::System.Drawing.SystemColors.Window);
    public static readonly CallSlot<global::System.Drawing.Color> ZeroColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<global::System.Drawing.Color> uh5GPQnj0a = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static R Apply<R>(CallSlot<R> slot) { return slot.Run(); }
    public static R Call<R>(CallSlot<R> slot) { return slot.Run(); }
    public static R GetText<R>(CallSlot<R> slot) { return slot.Run(); }
    public static R Invoke<R>(CallSlot<R> slot) { return slot.Run(); }
    public static R LookupSetting<R>(CallSlot<R> slot) { return slot.Run(); }
    public static R Resolve<R>(CallSlot<R> slot) { return slot.Run(); }
    public static global::System.Drawing.Color AccentColor() { return default(global::System.Drawing.Color); } // nothing identifies the colour: Color.Empty leaves the control's own
    public static global::System.Drawing.Color AccentColor2() { return default(global::System.Drawing.Color); } // nothing identifies the colour: Color.Empty leaves the control's own
    public static global::System.Drawing.Color PanelColor() { return default(global::System.Drawing.Color); } // nothing identifies the colour: Color.Empty leaves the control's own
    public static global::System.Drawing.Color LookupSetting() { return default(global::System.Drawing.Color); } // nothing identifies the colour: Color.Empty leaves the control's own
}
