// Call holder of 010, written from its 1 call site (see CallSlot.cs and README, "010 Dalratra").

internal static class FormCommands
{
    public static readonly CallSlot<object> ClosePrice = CallSlot<object>.Call("Close");
    public static R Apply<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
