
internal static class UserProfile2
{
    public static readonly CallSlot<object> AfterCommitEdit = CallSlot<object>.Event("AfterCommitEdit");
    public static R AddHandler<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Bind<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
