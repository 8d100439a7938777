
internal static class ShapeLibrary
{
    public static readonly CallSlot<bool> StartsWith = CallSlot<bool>.Call("StartsWith");
    public static readonly CallSlot<bool> Contains = CallSlot<bool>.Call("Contains");
    public static readonly CallSlot<bool> EndsWith = CallSlot<bool>.Call("EndsWith");
    public static readonly CallSlot<bool> Triangle = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static R HasFlag<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
