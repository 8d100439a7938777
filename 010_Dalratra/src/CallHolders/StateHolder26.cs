
internal static class StateHolder26
{
    public static readonly CallSlot<global::Elegant.Ui.ListWithEvents<Elegant.Ui.ControlImage>> Value01 = CallSlot<global::Elegant.Ui.ListWithEvents<Elegant.Ui.ControlImage>>.None(); // nothing at its call sites identifies the member
    public static R Call<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetImages<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
