
internal static class ArgbColor
{
    public static readonly CallSlot<global::System.Drawing.Color> FromArgb = CallSlot<global::System.Drawing.Color>.Of("Color.FromArgb", a => global::System.Drawing.Color.FromArgb(global::System.Convert.ToInt32(a[0])));
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
