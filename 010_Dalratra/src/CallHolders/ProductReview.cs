
internal static class ProductReview
{
    public static readonly CallSlot<object> SetChildIndex = CallSlot<object>.Call("SetChildIndex");
    public static R AddOrdered<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
    public static R Apply<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
    public static R Invoke<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
