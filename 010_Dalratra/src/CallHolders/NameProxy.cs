
internal static class NameProxy
{
    public static readonly CallSlot<string> Slot02 = CallSlot<string>.Get("Name");
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
