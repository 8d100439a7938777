
internal static class InstanceHolder75
{
    public static readonly CallSlot<bool> Slot01 = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static R Compare<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
