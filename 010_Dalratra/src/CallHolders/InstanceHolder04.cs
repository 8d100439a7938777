
internal static class InstanceHolder04
{
    public static readonly CallSlot<object> Slot08 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<int> Left = CallSlot<int>.Get("Left");
    public static R GetIndex<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Read<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
