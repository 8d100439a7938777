// Call holder of 010, written from its 450 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class ColorResolver
{
    public static readonly CallSlot<global::System.Drawing.Color> AlternateRowColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> AnchorValue = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<object> BackColorKey = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> BackTone = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Background = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> BackgroundColor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> BorderShade = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> ButtonBackValue = CallSlot<global::System.Drawing.Color>.Of("SystemColors.Control", a => global::System.Drawing.SystemColors.Control);
    public static readonly CallSlot<object> ButtonColor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> CaptionEndColorKey = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> CaptionFore = CallSlot<global::System.Drawing.Color>.Of("SystemColors.ActiveCaptionText", a => global::System.Drawing.SystemColors.ActiveCaptionText);
    public static readonly CallSlot<object> CaptionGradientEndColor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> CaptionTextColor = CallSlot<global::System.Drawing.Color>.Of("SystemColors.ActiveCaptionText", a => global::System.Drawing.SystemColors.ActiveCaptionText);
    public static readonly CallSlot<object> ChildRowColorKey = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Color01 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Color02 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Color03 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> Color04 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the colour: Color.Empty leaves the control's own
    public static readonly CallSlot<object> Color05 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Color06 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Color07 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> ColorA = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> ColorB = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> ControlBack = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> ControlColorKey = CallSlot<global::System.Drawing.Color>.Of("SystemColors.Control", a => global::System.Drawing.SystemColors.Control);
    public static readonly CallSlot<object> CreditColor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> DebitColor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> DefaultColor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> DefaultRowColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> FooterSetting = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> Foreground = CallSlot<global::System.Drawing.Color>.Of("SystemColors.ControlText", a => global::System.Drawing.SystemColors.ControlText);
    public static readonly CallSlot<object> GradientColor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> GradientEnd = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> GradientEndColor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> GradientEndKey = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> GradientShade = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> GradientTone = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> GridBack = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> GridBackValue = CallSlot<global::System.Drawing.Color>.Of("SystemColors.Window", a => global::System.Drawing.SystemColors.Window);
    public static readonly CallSlot<object> GridColor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> GridFore = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> GroupBack = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> GroupColor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> GroupTone = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> HeaderColorKey = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> HeaderSetting = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Highlight = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> InnerBorder = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> InnerBorderColor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> InnerBorderColorKey = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> InnerBorderKey = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> InnerBorderTone = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> LinkColorKey = CallSlot<global::System.Drawing.Color>.Of("SystemColors.HotTrack", a => global::System.Drawing.SystemColors.HotTrack);
    public static readonly CallSlot<object> Negative = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> PanelBack = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> PanelBackColor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> PanelShade = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> PanelValue = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> ParentRowColorKey = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Positive = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> PositiveColor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Primary = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> Slot01 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> SwitcherColor = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> Text = CallSlot<global::System.Drawing.Color>.Of("SystemColors.ControlText", a => global::System.Drawing.SystemColors.ControlText);
    public static readonly CallSlot<global::System.Drawing.Color> TextColor = CallSlot<global::System.Drawing.Color>.Of("SystemColors.ControlText", a => global::System.Drawing.SystemColors.ControlText);
    public static readonly CallSlot<global::System.Drawing.Color> TextColorKey = CallSlot<global::System.Drawing.Color>.Of("SystemColors.ControlText", a => global::System.Drawing.SystemColors.ControlText);
    public static readonly CallSlot<object> TextTone = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Color> TextValue = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Tone1 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Tone2 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Tone3 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Tone4 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Tone5 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Tone6 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Tone7 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> WindowColor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> ZeroColor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> uh5GPQnj0a = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(CallSlot<R> slot) { return slot.Run(); }
    public static R Call<R>(CallSlot<R> slot) { return slot.Run(); }
    public static R E5RaJq8Tr<R>(CallSlot<R> slot) { return slot.Run(); }
    public static R GetText<R>(CallSlot<R> slot) { return slot.Run(); }
    public static R Invoke<R>(CallSlot<R> slot) { return slot.Run(); }
    public static R LookupSetting<R>(CallSlot<R> slot) { return slot.Run(); }
    public static R Resolve<R>(CallSlot<R> slot) { return slot.Run(); }
    public static global::System.Drawing.Color AccentColor() { return default(global::System.Drawing.Color); } // nothing identifies the colour: Color.Empty leaves the control's own
    public static global::System.Drawing.Color AccentColor2() { return default(global::System.Drawing.Color); } // nothing identifies the colour: Color.Empty leaves the control's own
    public static global::System.Drawing.Color PanelColor() { return default(global::System.Drawing.Color); } // nothing identifies the colour: Color.Empty leaves the control's own
    public static global::System.Drawing.Color LookupSetting() { return default(global::System.Drawing.Color); } // nothing identifies the colour: Color.Empty leaves the control's own
}
