
internal static class DiscountRule
{
    public static readonly CallSlot<object> Insert = CallSlot<object>.Call("Insert");
    public static R Invoke<R>(object a0, object a1, object a2, object a3, object a4, CallSlot<R> slot) { return slot.Run(a0, a1, a2, a3, a4); }
}
