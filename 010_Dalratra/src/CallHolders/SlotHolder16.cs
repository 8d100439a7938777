
internal static class SlotHolder16
{
    public static readonly CallSlot<char> Slot1 = CallSlot<char>.Of("(char)", a => (char)global::System.Convert.ToInt32(a[0]));
    public static R E5RaJq8Tr<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
