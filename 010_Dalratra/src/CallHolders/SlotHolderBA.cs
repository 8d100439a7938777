
internal static class SlotHolderBA
{
    public static readonly CallSlot<double> ToDouble = CallSlot<double>.Of("Convert.ToDouble", a => global::System.Convert.ToDouble(a[0], global::System.Globalization.CultureInfo.InvariantCulture));
    public static R ToNumber<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
