// Call holder of 010, written from its 6 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class ProgramCodeHolder
{
    public static readonly CallSlot<string> DesignerForm = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot03 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
