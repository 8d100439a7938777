
internal static class PermissionFlags
{
    public static readonly CallSlot<object> Delete = CallSlot<object>.None(); // the adornments are handed off: nothing is drawn here
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
