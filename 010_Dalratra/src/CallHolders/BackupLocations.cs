
internal static class BackupLocations
{
    public static readonly CallSlot<object> KeyPress = CallSlot<object>.Event("KeyPress");
    public static R Attach<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
