
internal static class KeyEventReader
{
    public static readonly CallSlot<global::System.Windows.Forms.Keys> KeyCodeKey = CallSlot<global::System.Windows.Forms.Keys>.Get("KeyCode");
    public static R GetKeyCode<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
