
internal static class ImageCache
{
    public static readonly CallSlot<int> ToInt32 = CallSlot<int>.Of("Convert.ToInt32", a => global::System.Convert.ToInt32(a[0], global::System.Globalization.CultureInfo.InvariantCulture));
    public static R ToInt<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
