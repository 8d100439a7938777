
internal static class SlotHolder16
{
    public static readonly CallSlot<char> Slot1 = CallSlot<char>.Of("(char)", a => (char)global::System.Convert.ToInt32(a[0]));
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
