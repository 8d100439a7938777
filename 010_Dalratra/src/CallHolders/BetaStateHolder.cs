
internal static class BetaStateHolder
{
    public static readonly CallSlot<bool> Instance03 = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<bool> Checked = CallSlot<bool>.Get("Checked");
    public static readonly CallSlot<bool> ReadCall = CallSlot<bool>.Call("Read");
    public static R Advance<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Evaluate<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Matches<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Read<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
