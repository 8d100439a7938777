// Call holder of 010, written from its 3 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class FloatParser
{
    public static readonly CallSlot<float> SizeField = CallSlot<float>.Get("Size");
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
