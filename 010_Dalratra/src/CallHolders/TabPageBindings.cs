
internal static class TabPageBindings
{
    public static readonly CallSlot<object> SelectedTabPage = CallSlot<object>.Set("SelectedTabPage");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
