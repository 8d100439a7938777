// Call holder of 010, written from its 2 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class BoolComparer
{
    public static readonly CallSlot<object> Accessor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R GetValue<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
