
internal static class SlotHolder01
{
    public static readonly CallSlot<global::System.Windows.Forms.Form> FindForm = CallSlot<global::System.Windows.Forms.Form>.Call("FindForm");
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetForm<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Read<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
