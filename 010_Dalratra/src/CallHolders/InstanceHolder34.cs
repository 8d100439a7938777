
internal static class InstanceHolder34
{
    public static readonly CallSlot<global::System.Drawing.Color> Slot08 = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the member
    public static R Invoke<R>(CallSlot<R> slot) { return slot.Run(); }
}
