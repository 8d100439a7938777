
internal static class NameProxy
{
    public static readonly CallSlot<string> Name = CallSlot<string>.Get("Name");
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
