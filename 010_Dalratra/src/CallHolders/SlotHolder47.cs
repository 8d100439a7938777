
internal static class SlotHolder47
{
    public static readonly CallSlot<object> LoadEmbeddedTheme = CallSlot<object>.Of("SkinManager.LoadEmbeddedTheme", a => { global::Elegant.Ui.SkinManager.LoadEmbeddedTheme((global::Elegant.Ui.EmbeddedTheme)a[0]); return null; });
    public static R ApplyTheme<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
