
internal static class ValueReader
{
    public static readonly CallSlot<object> DefaultPrefix = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Text = CallSlot<string>.Get("Text"); // the search box's text: the same AddSpecialValue keys take SrhAccount.Text (FrmTwoCurrenciesSingleBond)
    public static readonly CallSlot<string> LabelText = CallSlot<string>.Get("Text");
    public static readonly CallSlot<string> Slot03 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
