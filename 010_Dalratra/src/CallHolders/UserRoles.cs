
internal static class UserRoles
{
    public static readonly CallSlot<object> SelectedRows = CallSlot<object>.Get("SelectedRows");
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
