
internal static class SearchBox
{
    public static readonly CallSlot<global::System.Drawing.Color> FromArgb = CallSlot<global::System.Drawing.Color>.Of("Color.FromArgb", a => global::System.Drawing.Color.FromArgb((int)a[0], (int)a[1], (int)a[2]));
    public static R Apply<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
    public static R Create<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
    public static R FromRgb<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
    public static R Get<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
    public static R Invoke<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
