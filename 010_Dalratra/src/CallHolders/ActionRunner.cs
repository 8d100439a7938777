
internal static class ActionRunner
{
    public static readonly CallSlot<object> DefaultMode = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Run<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
