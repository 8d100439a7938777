
internal static class AttributeHolder
{
    public static readonly CallSlot<object> RightToLeft = CallSlot<object>.Set("RightToLeft");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetDirection<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
