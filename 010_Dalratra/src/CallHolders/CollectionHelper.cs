
internal static class CollectionHelper
{
    public static readonly CallSlot<object> Clear = CallSlot<object>.Call("Clear");
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
