
internal static class TransformHolder
{
    public static readonly CallSlot<object> Add2 = CallSlot<object>.Call("Add");
    public static readonly CallSlot<object> Add = CallSlot<object>.Call("Add");
    public static R AddChild<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Remove<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
