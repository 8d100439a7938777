// Call holder of 010, written from its 1 call site (see CallSlot.cs and README, "010 Dalratra").

internal static class ControlStyleSetter
{
    public static readonly CallSlot<object> R70sEdsepB = CallSlot<object>.Call("SetStyle");
    public static R E5RaJq8Tr<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
