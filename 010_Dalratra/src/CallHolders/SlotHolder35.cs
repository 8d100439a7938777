
internal static class SlotHolder35
{
    public static readonly CallSlot<global::System.Type> GetTypeCall = CallSlot<global::System.Type>.Call("GetType");
    public static readonly CallSlot<object> Slot3 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot7 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R GetTypeOf<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
