
internal static class FloatParser
{
    public static readonly CallSlot<float> SizeField = CallSlot<float>.Get("Size");
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
