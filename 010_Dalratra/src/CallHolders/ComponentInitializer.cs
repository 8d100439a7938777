
internal static class ComponentInitializer
{
    public static readonly CallSlot<object> Default = CallSlot<object>.None(); // base.Initialize(c), which a holder cannot reach
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
